/*
 * A stand-in for the Windows API functions the program calls through P/Invoke (gdi32.dll,
 * user32.dll, wininet.dll), because under Mono on Linux there is no Windows to answer them.
 * "DSP Retro.exe.config" maps those DLLs here. Only the called functions are held:
 * - device contexts are small handles that remember the object selected into them;
 * - a bitmap handle is what Bitmap.GetHbitmap returns under Mono, a libgdiplus bitmap;
 * - UpdateLayeredWindow shows that bitmap, its alpha composited over black since a plain X11
 *   window has no alpha, in an overlay: a child window of the stand-in's own over the window
 *   (under Mono a window handle is the X11 window id). The overlay stands in for what makes a
 *   Windows layered window show only its bitmap: its background pixmap is the bitmap, so the X
 *   server repaints it on exposure over whatever Mono paints beneath, and its empty input shape
 *   passes every mouse event through to Mono's windows;
 * - GetCaretPos gives (0, 0): X11 has no caret service;
 * - InternetGetConnectedState answers whether the machine has a default route.
 */
#include <pthread.h>
#include <stdint.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <X11/Xlib.h>
#include <X11/Xutil.h>
#include <X11/extensions/shape.h>

/* From libgdiplus (GDI+ flat API). Only the first six fields of BitmapData are standard;
   the padding leaves room for what libgdiplus adds after them. */
typedef struct { int x, y, width, height; } GpRect;
typedef struct { unsigned width, height; int stride, format; uint8_t *scan0; uintptr_t reserved; char pad[128]; } BitmapData;
int GdipBitmapLockBits(void *bitmap, const GpRect *rect, unsigned flags, int format, BitmapData *data);
int GdipBitmapUnlockBits(void *bitmap, BitmapData *data);
int GdipDisposeImage(void *image);
#define ImageLockModeRead 1
#define PixelFormat32bppARGB 0x0026200A

typedef struct { int x, y; } POINT;
typedef struct { int cx, cy; } SIZE;

#define MAX_DC 64
static struct { int used; void *selected; } dcs[MAX_DC];
static pthread_mutex_t lock = PTHREAD_MUTEX_INITIALIZER;
static Display *display;
static XContext overlays;
static XErrorHandler monoErrorHandler;

/* A window destroyed under the stand-in's requests is no fault of the program: those errors on
   the stand-in's own connection are ignored, the others go to Mono's handler. */
static int on_x_error(Display *d, XErrorEvent *e)
{
    if (d == display && (e->error_code == BadWindow || e->error_code == BadDrawable))
        return 0;
    return monoErrorHandler(d, e);
}

static intptr_t new_dc(void)
{
    intptr_t h = 0;
    pthread_mutex_lock(&lock);
    for (int i = 0; i < MAX_DC && !h; i++)
        if (!dcs[i].used) {
            dcs[i].used = 1;
            dcs[i].selected = NULL;
            h = i + 1;
        }
    pthread_mutex_unlock(&lock);
    return h;
}

static int free_dc(intptr_t h)
{
    int ok = h >= 1 && h <= MAX_DC && dcs[h - 1].used;
    if (ok)
        dcs[h - 1].used = 0;
    return ok;
}

intptr_t CreateCompatibleDC(intptr_t hdc) { return new_dc(); }
intptr_t GetDC(intptr_t hwnd) { return new_dc(); }
int DeleteDC(intptr_t hdc) { return free_dc(hdc); }
int ReleaseDC(intptr_t hwnd, intptr_t hdc) { return free_dc(hdc); }

void *SelectObject(intptr_t hdc, void *obj)
{
    if (hdc < 1 || hdc > MAX_DC || !dcs[hdc - 1].used)
        return NULL;
    void *old = dcs[hdc - 1].selected;
    dcs[hdc - 1].selected = obj;
    return old;
}

int DeleteObject(void *obj)
{
    return obj != NULL && GdipDisposeImage(obj) == 0;
}

/* Shows psize of the source DC's bitmap, from pptSrc, at the window's top left corner. The
   callers pass the window's own position and size, so the window is neither moved nor
   resized; the blend (always per-pixel alpha at full opacity) is not read. */
int UpdateLayeredWindow(intptr_t hwnd, intptr_t hdcDst, POINT *pptDst, SIZE *psize, intptr_t hdcSrc,
                        POINT *pptSrc, int crKey, void *pblend, int flags)
{
    if (hdcSrc < 1 || hdcSrc > MAX_DC || !dcs[hdcSrc - 1].selected)
        return 0;
    void *bitmap = dcs[hdcSrc - 1].selected;
    GpRect rect = { pptSrc->x, pptSrc->y, psize->cx, psize->cy };
    BitmapData data;
    XWindowAttributes attr;
    XPointer overlay = NULL;
    int ok = 0;

    pthread_mutex_lock(&lock);
    if (!display && (display = XOpenDisplay(NULL))) {
        overlays = XUniqueContext();
        monoErrorHandler = XSetErrorHandler(on_x_error);
    }
    if (display && !XGetWindowAttributes(display, (Window)hwnd, &attr))
        XDeleteContext(display, (Window)hwnd, overlays); /* destroyed, and its overlay with it */
    else if (display && GdipBitmapLockBits(bitmap, &rect, ImageLockModeRead, PixelFormat32bppARGB, &data) == 0) {
        int w = data.width, h = data.height;
        XImage *image = XCreateImage(display, attr.visual, attr.depth, ZPixmap, 0,
                                     malloc((size_t)w * h * 4), w, h, 32, 0);
        /* Each colour channel over black is the channel times alpha. */
        for (int y = 0; y < h; y++) {
            uint32_t *row = (uint32_t *)(data.scan0 + (size_t)y * data.stride);
            for (int x = 0; x < w; x++) {
                uint32_t p = row[x], a = p >> 24;
                XPutPixel(image, x, y, ((p >> 16 & 255) * a / 255) << 16 | ((p >> 8 & 255) * a / 255) << 8 | (p & 255) * a / 255);
            }
        }
        GdipBitmapUnlockBits(bitmap, &data);
        Pixmap pixmap = XCreatePixmap(display, attr.root, w, h, attr.depth);
        GC gc = XCreateGC(display, pixmap, 0, NULL);
        XPutImage(display, pixmap, gc, image, 0, 0, 0, 0, w, h);
        XFreeGC(display, gc);
        XDestroyImage(image);
        if (XFindContext(display, (Window)hwnd, overlays, &overlay)) {
            overlay = (XPointer)XCreateSimpleWindow(display, (Window)hwnd, 0, 0, w, h, 0, 0, 0);
            XShapeCombineRectangles(display, (Window)overlay, ShapeInput, 0, 0, NULL, 0, ShapeSet, Unsorted);
            XSaveContext(display, (Window)hwnd, overlays, overlay);
        }
        XSetWindowBackgroundPixmap(display, (Window)overlay, pixmap);
        XFreePixmap(display, pixmap);
        XResizeWindow(display, (Window)overlay, w, h);
        XClearWindow(display, (Window)overlay);
        /* Mapped (when new) and raised over the child windows, even those added since: on
           Windows the bitmap is all a layered window shows. */
        XMapRaised(display, (Window)overlay);
        XFlush(display);
        ok = 1;
    }
    pthread_mutex_unlock(&lock);
    return ok;
}

int GetCaretPos(POINT *point)
{
    point->x = point->y = 0;
    return 1;
}

/* Connected when /proc/net/route holds a default route (destination 0) that is up. */
int InternetGetConnectedState(int *description, int reserved)
{
    char iface[64];
    unsigned dest, gateway, routeFlags;
    int connected = 0;
    FILE *routes = fopen("/proc/net/route", "r");
    if (routes) {
        fscanf(routes, "%*[^\n]");
        while (!connected && fscanf(routes, "%63s %x %x %x%*[^\n]", iface, &dest, &gateway, &routeFlags) == 4)
            connected = dest == 0 && (routeFlags & 1);
        fclose(routes);
    }
    if (description)
        *description = connected ? 0x02 : 0; /* INTERNET_CONNECTION_LAN */
    return connected;
}
