/* Stand-in for Shell32.dll's ExtractIconEx: there are no icon libraries here, so every icon
   asked for is a blank 32x32 libgdiplus bitmap, which Icon.FromHandle takes under Mono. */
#include <stddef.h>

typedef void *GpBitmap;
extern int GdipCreateBitmapFromScan0(int width, int height, int stride, int format, void *scan0, GpBitmap *bitmap);
extern int GdipCreateHICONFromBitmap(GpBitmap bitmap, void **hicon);

static void *blank_icon(void)
{
    GpBitmap bitmap = NULL;
    void *icon = NULL;
    if (GdipCreateBitmapFromScan0(32, 32, 0, 0x26200A /* 32bpp ARGB */, NULL, &bitmap) == 0)
        GdipCreateHICONFromBitmap(bitmap, &icon);
    return icon;
}

int ExtractIconEx(const char *libName, int iconIndex, void **largeIcon, void **smallIcon, int nIcons)
{
    for (int i = 0; i < nIcons; i++) {
        if (largeIcon) largeIcon[i] = blank_icon();
        if (smallIcon) smallIcon[i] = blank_icon();
    }
    return nIcons;
}
