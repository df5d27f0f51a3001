/* Stand-in for FmtConvert.dll, the maker's media converter, whose formats are its own. Here a
   media.fs is a first text line "<width> <height> <length in ms>" followed by any bytes, and a
   conversion writes a first line "<source form> <length>" and then the source's bytes after its
   first line, in steps with a short pause between them, on a worker thread. */
#include <errno.h>
#include <pthread.h>
#include <stdio.h>
#include <stdlib.h>
#include <unistd.h>
#include "winpath.h"

#define STEPS 20
#define STEP_PAUSE_US 50000

static pthread_t g_thread;
static int g_bThread = 0;
static volatile int g_bStop = 0;
/* Milliseconds converted so far, or -1 done, -2 out of disk space, -3 any other failure. */
static volatile int g_nConvertTime = 0;
static char g_szSrc[4096];
static char g_szDst[4096];
static const char *g_szForm = "";

/* Reads the header line; the file is left just past it. */
static FILE *OpenMedia(const char *szPath, int *pnWidth, int *pnHeight, int *pnLength)
{
    FILE *f = fopen(szPath, "rb");
    int c;
    if (f == NULL)
        return NULL;
    if (fscanf(f, "%d %d %d", pnWidth, pnHeight, pnLength) != 3)
    {
        fclose(f);
        return NULL;
    }
    while ((c = fgetc(f)) != EOF && c != '\n')
        ;
    return f;
}

static int CopyMedia(FILE *fIn, FILE *fOut, int nLength)
{
    long nStart = ftell(fIn), nTotal, nCopied = 0;
    size_t nStep, n;
    char *buf;

    fseek(fIn, 0, SEEK_END);
    nTotal = ftell(fIn) - nStart;
    fseek(fIn, nStart, SEEK_SET);
    nStep = (size_t)(nTotal / STEPS + 1);
    buf = malloc(nStep);
    if (buf == NULL || fprintf(fOut, "%s %d\n", g_szForm, nLength) < 0)
    {
        free(buf);
        return errno == ENOSPC ? -2 : -3;
    }

    while (nCopied < nTotal && !g_bStop)
    {
        n = fread(buf, 1, nStep, fIn);
        /* A source that ends before its size said is a failure. */
        if (n == 0)
            break;
        if (fwrite(buf, 1, n, fOut) != n || fflush(fOut) != 0)
        {
            free(buf);
            return errno == ENOSPC ? -2 : -3;
        }
        nCopied += (long)n;
        g_nConvertTime = (int)((long long)nLength * nCopied / (nTotal > 0 ? nTotal : 1));
        usleep(STEP_PAUSE_US);
    }
    free(buf);
    return nCopied == nTotal ? -1 : -3;
}

static void *ConvertThread(void *pArg)
{
    int nWidth, nHeight, nLength = 0, nResult = -3;
    FILE *fIn = OpenMedia(g_szSrc, &nWidth, &nHeight, &nLength);
    FILE *fOut = fIn ? fopen(g_szDst, "wb") : NULL;

    (void)pArg;
    if (fOut != NULL)
    {
        nResult = CopyMedia(fIn, fOut, nLength);
        if (fclose(fOut) != 0 && nResult == -1)
            nResult = errno == ENOSPC ? -2 : -3;
    }
    if (fIn != NULL)
        fclose(fIn);
    if (!g_bStop)
        g_nConvertTime = nResult;
    return NULL;
}

static void JoinThread(void)
{
    if (g_bThread)
    {
        pthread_join(g_thread, NULL);
        g_bThread = 0;
    }
}

static int StartConvert(const char *szSrc, const char *szDst, const char *szForm)
{
    JoinThread();
    ToPosixPath(g_szSrc, szSrc, sizeof(g_szSrc));
    ToPosixPath(g_szDst, szDst, sizeof(g_szDst));
    g_szForm = szForm;
    g_bStop = 0;
    g_nConvertTime = 0;
    if (pthread_create(&g_thread, NULL, ConvertThread, NULL) != 0)
    {
        g_nConvertTime = -3;
        return 1;
    }
    g_bThread = 1;
    return 0;
}

int P5Upgrade(const char *szSrc, const char *szDst)
{
    return StartConvert(szSrc, szDst, "P5");
}

int P6Upgrade(const char *szSrc, const char *szDst)
{
    return StartConvert(szSrc, szDst, "P6");
}

int E7Upgrade(const char *szSrc, const char *szDst)
{
    return StartConvert(szSrc, szDst, "E7");
}

/* Ends the running conversion and removes its partial destination. */
int StopConvert(void)
{
    if (!g_bThread)
        return 0;
    g_bStop = 1;
    JoinThread();
    remove(g_szDst);
    g_nConvertTime = 0;
    return 0;
}

int GetConvertTime(void)
{
    return g_nConvertTime;
}

static int ReadHeader(const char *szFile, int *pnWidth, int *pnHeight, int *pnLength)
{
    char szPath[4096];
    FILE *f;

    ToPosixPath(szPath, szFile, sizeof(szPath));
    f = OpenMedia(szPath, pnWidth, pnHeight, pnLength);
    if (f == NULL)
        return 1;
    fclose(f);
    return 0;
}

/* The length in ms from the header, 0 when the file can't be read. */
int GetFsLength(const char *szFile)
{
    int nWidth, nHeight, nLength;
    return ReadHeader(szFile, &nWidth, &nHeight, &nLength) == 0 ? nLength : 0;
}

/* 0 with width and height filled, or 1 with nothing filled. */
int GetP5FileHeaderDim(const char *szFile, int *pnWidth, int *pnHeight)
{
    int nWidth, nHeight, nLength;
    if (ReadHeader(szFile, &nWidth, &nHeight, &nLength) != 0)
        return 1;
    *pnWidth = nWidth;
    *pnHeight = nHeight;
    return 0;
}
