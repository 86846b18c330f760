/* Shared by the PDF reader and converter engine stand-ins: opens a PDF through libqpdf. */
#include <qpdf/qpdf-c.h>
#include <stdlib.h>
#include <string.h>

/* The program passes Windows paths; map '\' to '/'. The caller frees the copy. */
static char *unix_path(const char *path)
{
    char *copy = strdup(path ? path : "");
    for (char *p = copy; *p; p++)
        if (*p == '\\') *p = '/';
    return copy;
}

/* Opens the PDF with the password; 0, 1 (not a readable PDF), 4 (password needed),
   10 (can't be read from disk). */
static int open_pdf(qpdf_data q, const char *path, const char *password)
{
    char *file = unix_path(path);
    qpdf_set_suppress_warnings(q, QPDF_TRUE);
    QPDF_ERROR_CODE rc = qpdf_read(q, file, password);
    free(file);
    if (!(rc & QPDF_ERRORS)) return 0;
    qpdf_error err = qpdf_get_error(q);
    enum qpdf_error_code_e code = qpdf_get_error_code(q, err);
    if (code == qpdf_e_password) return 4;
    if (code == qpdf_e_system) return 10;
    return 1;
}

/* Page count with the password, or -1 when the PDF doesn't open. */
static int count_pages(const char *path, const char *password)
{
    qpdf_data q = qpdf_init();
    int pages = open_pdf(q, path, password) == 0 ? qpdf_get_num_pages(q) : -1;
    qpdf_cleanup(&q);
    return pages;
}
