/* Stand-in for Windows' user32.dll (built into libuser32.so, which Mono loads for "user32.dll"),
   with only the functions that ZenvoZo calls. The desktop DC is the X screen of $DISPLAY. */
#include <stdlib.h>
#include <X11/Xlib.h>

/* A device context: the screen's (display set) or a memory one (gdi32.c). */
struct dc { Display *display; void *bitmap; };

struct cursorinfo { int cbSize; int flags; void *hCursor; int x, y; };

void *GetDesktopWindow(void)
{
    return (void *)1;
}

void *GetDC(void *hwnd)
{
    struct dc *dc = calloc(1, sizeof(struct dc));
    dc->display = XOpenDisplay(NULL);
    if (!dc->display) {
        free(dc);
        return NULL;
    }
    return dc;
}

int ReleaseDC(void *hwnd, struct dc *dc)
{
    if (!dc)
        return 0;
    XCloseDisplay(dc->display);
    free(dc);
    return 1;
}

/* 0 and 1: the width and height of the X screen. */
int GetSystemMetrics(int index)
{
    Display *d = XOpenDisplay(NULL);
    int value = 0;
    if (!d)
        return 0;
    if (index == 0)
        value = DisplayWidth(d, DefaultScreen(d));
    else if (index == 1)
        value = DisplayHeight(d, DefaultScreen(d));
    XCloseDisplay(d);
    return value;
}

/* The pointer is reported as not shown, so no cursor is drawn into a capture. */
int GetCursorInfo(struct cursorinfo *info)
{
    info->flags = 0;
    return 1;
}

int FlashWindow(void *hwnd, int invert)
{
    return 0;
}
