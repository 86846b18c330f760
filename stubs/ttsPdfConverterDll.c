/* Stand-in for the native PDF reader (ttsPdfConverterDll.dll), handing on to libqpdf. */
#include "pdfreader.h"

/* 0 opens without a password (owner-password-only files too), 4 needs the user password,
   1 is not a readable PDF, 10 can't be read from disk. */
int checkPdf(const char *path)
{
    qpdf_data q = qpdf_init();
    int ret = open_pdf(q, path, NULL);
    qpdf_cleanup(&q);
    return ret;
}

int getPdfPage(const char *path, const char *ownerPassword, const char *userPassword)
{
    return count_pages(path, userPassword ? userPassword : ownerPassword);
}

/* 0 only when the password opens the file. */
int checkEncryption(const char *path, const char *ownerPassword, const char *userPassword)
{
    qpdf_data q = qpdf_init();
    int ret = open_pdf(q, path, userPassword ? userPassword : ownerPassword);
    qpdf_cleanup(&q);
    return ret;
}
