/* Stand-in for fsLib.dll, the maker's library that puts a project's extra files into its
   converted media. Appends each of the given files that exists as a line
   "<file name> <size in bytes>" followed by the file's bytes. */
#include <stdio.h>
#include <string.h>
#include "winpath.h"

static void AppendFile(FILE *fMedia, FILE *fIn, const char *szPath)
{
    char buf[8192];
    const char *szName = strrchr(szPath, '/');
    long nSize;
    size_t n;

    fseek(fIn, 0, SEEK_END);
    nSize = ftell(fIn);
    fseek(fIn, 0, SEEK_SET);
    fprintf(fMedia, "%s %ld\n", szName ? szName + 1 : szPath, nSize);
    while ((n = fread(buf, 1, sizeof(buf), fIn)) > 0)
        fwrite(buf, 1, n, fMedia);
}

/* Returns 0, or 1 when the media or the project file can't be opened. */
int SetExtendDataInProject(const char *szMedia, const char *szProject, const char *szCursor,
                           const char *szPhoto, const char *szIndex)
{
    const char *arFiles[4] = { szProject, szCursor, szPhoto, szIndex };
    char szPath[4096];
    FILE *fMedia, *fIn;
    int i;

    ToPosixPath(szPath, szMedia, sizeof(szPath));
    fMedia = fopen(szPath, "ab");
    if (fMedia == NULL)
        return 1;

    for (i = 0; i < 4; i++)
    {
        ToPosixPath(szPath, arFiles[i], sizeof(szPath));
        fIn = fopen(szPath, "rb");
        if (fIn == NULL)
        {
            /* The project file must be there; the other three are optional. */
            if (i == 0)
            {
                fclose(fMedia);
                return 1;
            }
            continue;
        }
        AppendFile(fMedia, fIn, szPath);
        fclose(fIn);
    }
    fclose(fMedia);
    return 0;
}
