/* Stand-in for two Windows shell calls, shell32's ExtractIconEx and user32's DestroyIcon, on
 * libgdiplus, where an HICON is a GDI+ image. Unlike the real call, which also reads icons out of
 * .exe and .dll resources, it reads image files (.ico, .png, .bmp, ...) only. */
#include <iconv.h>
#include <stdint.h>
#include <string.h>

typedef struct { uint32_t version; void *debugCallback; int suppressThread; int suppressCodecs; } GdiplusStartupInput;

int GdiplusStartup(uintptr_t *token, const GdiplusStartupInput *input, void *output);
int GdipLoadImageFromFile(const uint16_t *file, void **image);
int GdipGetImageThumbnail(void *image, unsigned width, unsigned height, void **thumb, void *abort, void *data);
int GdipDisposeImage(void *image);

static void *thumbnail(void *image, unsigned size)
{
    void *thumb = 0;
    GdipGetImageThumbnail(image, size, size, &thumb, 0, 0);
    return thumb;
}

int ExtractIconEx(const char *file, int index, void **large, void **small, int icons)
{
    static uintptr_t token;
    uint16_t path[4096] = { 0 };
    char *in = (char *)file, *out = (char *)path;
    size_t inLeft = strlen(file), outLeft = sizeof path - 2;
    void *image;

    if (!token)
    {
        GdiplusStartupInput input = { 1, 0, 0, 0 };
        GdiplusStartup(&token, &input, 0);
    }
    iconv_t utf16 = iconv_open("UTF-16LE", "UTF-8");
    iconv(utf16, &in, &inLeft, &out, &outLeft);
    iconv_close(utf16);
    if (GdipLoadImageFromFile(path, &image) != 0)
        return 0;
    if (large)
        *large = thumbnail(image, 32);
    if (small)
        *small = thumbnail(image, 16);
    GdipDisposeImage(image);
    return 1;
}

int DestroyIcon(void *icon)
{
    if (icon)
        GdipDisposeImage(icon);
    return 1;
}
