/* Stand-in for the native licence library (ttsRegisterDll.dll): it always refuses. */
typedef struct {
    const char *companyName;
    const char *productName;
    const char *userName;
    const char *md5LicenseCode;
} RegistrationInfo;

int checkRegCode(RegistrationInfo *info)
{
    (void)info;
    return 1;
}
