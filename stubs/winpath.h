/* Shared by the stand-ins in this folder: paths arrive in Windows form, so each '\' is read
   as '/'. */
#include <stddef.h>

static void ToPosixPath(char *szDst, const char *szSrc, size_t nSize)
{
    size_t i;
    for (i = 0; i + 1 < nSize && szSrc[i] != '\0'; i++)
        szDst[i] = (szSrc[i] == '\\') ? '/' : szSrc[i];
    szDst[i] = '\0';
}
