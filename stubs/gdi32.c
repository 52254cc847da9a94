/* Stand-in for Windows' gdi32.dll (built into libgdi32.so, which Mono loads for "gdi32.dll"),
   with only the functions that ZenvoZo calls. A bitmap is a libgdiplus GpBitmap, which Mono's
   Image.FromHbitmap takes as the HBITMAP; BitBlt from the screen DC copies XGetImage's pixels. */
#include <stdlib.h>
#include <stdint.h>
#include <X11/Xlib.h>
#include <X11/Xutil.h>

struct dc { Display *display; void *bitmap; };

/* libgdiplus */
struct bitmapdata { unsigned width, height; int stride, format; void *scan0; uintptr_t reserved; char rest[256]; };
int GdipCreateBitmapFromScan0(int width, int height, int stride, int format, void *scan0, void **bitmap);
int GdipBitmapLockBits(void *bitmap, const int *rect, unsigned flags, int format, struct bitmapdata *data);
int GdipBitmapUnlockBits(void *bitmap, struct bitmapdata *data);
int GdipDisposeImage(void *image);
int GdipBitmapSetResolution(void *bitmap, float xdpi, float ydpi);
#define PixelFormat32bppRGB 0x00022009
#define ImageLockModeWrite 2

void *CreateCompatibleDC(void *hdc)
{
    return calloc(1, sizeof(struct dc));
}

int DeleteDC(struct dc *dc)
{
    free(dc);
    return 1;
}

void *CreateCompatibleBitmap(void *hdc, int width, int height)
{
    void *bitmap = NULL;
    if (GdipCreateBitmapFromScan0(width, height, 0, PixelFormat32bppRGB, NULL, &bitmap) != 0)
        return NULL;
    GdipBitmapSetResolution(bitmap, 96, 96); /* as a screen bitmap on Windows */
    return bitmap;
}

int DeleteObject(void *bitmap)
{
    return GdipDisposeImage(bitmap) == 0;
}

void *SelectObject(struct dc *dc, void *bitmap)
{
    void *old = dc->bitmap;
    dc->bitmap = bitmap;
    return old;
}

/* Copies a w x h block of the screen at (sx, sy) to (x, y) of the bitmap selected in dst. */
int BitBlt(struct dc *dst, int x, int y, int w, int h, struct dc *src, int sx, int sy, unsigned rop)
{
    struct bitmapdata data = { 0 };
    int rect[4] = { x, y, w, h };
    XImage *image;
    int i, j;
    if (!src || !src->display || !dst->bitmap)
        return 0;
    image = XGetImage(src->display, DefaultRootWindow(src->display), sx, sy, w, h, AllPlanes, ZPixmap);
    if (!image)
        return 0;
    if (GdipBitmapLockBits(dst->bitmap, rect, ImageLockModeWrite, PixelFormat32bppRGB, &data) != 0) {
        XDestroyImage(image);
        return 0;
    }
    for (j = 0; j < h; j++) {
        uint32_t *row = (uint32_t *)((char *)data.scan0 + (long)j * data.stride);
        for (i = 0; i < w; i++)
            row[i] = 0xFF000000u | (uint32_t)XGetPixel(image, i, j);
    }
    GdipBitmapUnlockBits(dst->bitmap, &data);
    XDestroyImage(image);
    return 1;
}
