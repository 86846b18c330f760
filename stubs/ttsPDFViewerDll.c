/* Stand-in for the native converter engine (ttsPDFViewerDll.dll). It renders no page content:
   generatePDFViewer writes a minimal valid uncompressed SWF with one empty frame a page. */
#include "pdfreader.h"
#include <stdio.h>
#include <stdint.h>

#define MAX_FILEPATH 1024
#define MAX_SLIDER 120

/* Layouts as PdfView declares them. */
typedef struct {
    void *groupOption;
    char pdfFilename[MAX_FILEPATH];
    char ownerPassword[MAX_FILEPATH];
    char userPassword[MAX_FILEPATH];
    char pagesRange[MAX_FILEPATH];
    int width, height, thumbnailWidth, thumbnailHeight;
    float pdfFileSize;
} PDFOption;

typedef struct {
    char outputFilename[MAX_FILEPATH];
    void *generateOption;
    int viewerType;
    void *slideOption;
    void *pageFlipOption;
    int pdfNum;
    PDFOption *pdfOptions[MAX_SLIDER];
    int registerType;
    int isPreview;
} GroupOption;

static char installPath[MAX_FILEPATH];
static volatile int stopFlag;

void setInstallPath(const char *path)
{
    strncpy(installPath, path, sizeof(installPath) - 1);
}

void setProcessStopFlags(int flag)
{
    stopFlag = flag;
}

/* The create calls hand back the block the caller passes in. */
void *createGroupOption(void **option) { return *option; }
void *createGenerateOption(void **option) { return *option; }
void *createPageFlipViewerOption(void *option) { return option; }
void *createViewerOption(void *option) { return option; }

void *createPDFOption(void *groupOption, void **option)
{
    ((PDFOption *)*option)->groupOption = groupOption;
    return *option;
}

/* Pages of "All" or a list such as "1-3,5". */
static int selected_pages(const char *range, int total)
{
    if (strcmp(range, "All") == 0 || range[0] == '\0') return total;
    int count = 0;
    const char *p = range;
    while (*p) {
        char *end;
        long first = strtol(p, &end, 10), last = first;
        if (*end == '-') last = strtol(end + 1, &end, 10);
        if (last > total) last = total;
        if (last >= first) count += (int)(last - first + 1);
        p = *end == ',' ? end + 1 : end + strlen(end);
    }
    return count;
}

static void put16(unsigned char *b, int v) { b[0] = v & 0xff; b[1] = (v >> 8) & 0xff; }

int generatePDFViewer(GroupOption *group)
{
    PDFOption *pdf = group->pdfOptions[0];
    const char *password = pdf->userPassword[0] ? pdf->userPassword : pdf->ownerPassword;
    qpdf_data q = qpdf_init();
    int ret = open_pdf(q, pdf->pdfFilename, password[0] ? password : NULL);
    int total = ret == 0 ? qpdf_get_num_pages(q) : 0;
    qpdf_cleanup(&q);
    if (ret == 4) return 4;
    if (ret != 0) return 1;

    /* RECT of 4 signed 16-bit fields (nbits 16): 5 + 64 bits, padded to 9 bytes. */
    unsigned char rect[9] = {0};
    uint32_t fields[4] = {0, (uint32_t)pdf->width * 20, 0, (uint32_t)pdf->height * 20};
    int bit = 0;
    uint64_t nbits = 16;
    for (int i = 4; i >= 0; i--, bit++) if (nbits >> i & 1) rect[bit / 8] |= 0x80 >> (bit % 8);
    for (int f = 0; f < 4; f++)
        for (int i = 15; i >= 0; i--, bit++)
            if (fields[f] >> i & 1) rect[bit / 8] |= 0x80 >> (bit % 8);

    int frames = 0, pages = selected_pages(pdf->pagesRange, total);
    for (int i = 0; i < pages && !stopFlag; i++) frames++;
    uint32_t length = 8 + sizeof(rect) + 4 + frames * 2 + 2;
    unsigned char header[8 + sizeof(rect) + 4] = {'F', 'W', 'S', 10};
    header[4] = length & 0xff; header[5] = (length >> 8) & 0xff;
    header[6] = (length >> 16) & 0xff; header[7] = length >> 24;
    memcpy(header + 8, rect, sizeof(rect));
    put16(header + 8 + sizeof(rect), 12 << 8);          /* 12 frames a second, 8.8 fixed */
    put16(header + 8 + sizeof(rect) + 2, frames);

    char *file = unix_path(group->outputFilename);
    FILE *out = fopen(file, "wb");
    free(file);
    if (!out) return 10;
    unsigned char showFrame[2] = {0x40, 0x00}, end[2] = {0, 0};
    int ok = fwrite(header, sizeof(header), 1, out) == 1;
    for (int i = 0; i < frames; i++) ok &= fwrite(showFrame, 2, 1, out) == 1;
    ok &= fwrite(end, 2, 1, out) == 1;
    ok &= fclose(out) == 0;
    return ok ? 0 : 10;
}
