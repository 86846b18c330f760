/* Stand-in for shell32.dll ExtractIcon: a blank 16 x 16 icon as a libgdiplus bitmap, the
   handle Icon.FromHandle takes under Mono. */
#include <stdint.h>
#include <stddef.h>

typedef struct { uint32_t version; void *callback; int suppressThread; int suppressCodecs; } StartupInput;
extern int GdiplusStartup(uintptr_t *token, const StartupInput *input, void *output);
extern int GdipCreateBitmapFromScan0(int width, int height, int stride, int format, uint8_t *scan0, void **bitmap);

#define PixelFormat32bppARGB 0x0026200A

void *ExtractIcon(void *instance, const char *file, int index)
{
    static uintptr_t token;
    void *bitmap = NULL;
    if (!token) {
        StartupInput input = {1, NULL, 0, 0};
        GdiplusStartup(&token, &input, NULL);
    }
    GdipCreateBitmapFromScan0(16, 16, 0, PixelFormat32bppARGB, NULL, &bitmap);
    return bitmap;
}
