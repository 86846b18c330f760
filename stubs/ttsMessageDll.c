/* Stand-in for the native message library (ttsMessageDll.dll): a readable text for a code.
   The returned text is freed by the caller's marshaller. */
#include <stdio.h>
#include <stdlib.h>
#include <string.h>

char *getErrorInfo(int code, const char *message, int flag)
{
    const char *text;
    switch (code) {
    case 0: text = "Success."; break;
    case 1: text = "The PDF file can't be opened."; break;
    case 3: text = "The PDF file is damaged."; break;
    case 4: text = "The PDF file needs its password."; break;
    case 10: text = "File I/O error."; break;
    case 10053: text = "The licence check could not be run."; break;
    default: text = "The licence is not valid."; break;
    }
    char *result = malloc(strlen(text) + 24);
    sprintf(result, "%s (code %d)", text, code);
    return result;
}
