/* Stand-in for Windows' user32.dll under Mono on X: Mono loads this as libuser32.so for the
 * DllImport of src/Win32.cs. It holds GetWindowPlacement alone, the one entry point that the
 * project calls, and answers from the X server: the handle is the X window of a control, and
 * rcNormalPosition gets that window's position on the root window and its size. */
#include <X11/Xlib.h>
#include <stdint.h>

typedef struct { int32_t x, y; } POINT;
typedef struct { int32_t left, top, right, bottom; } RECT;
/* Laid out as WINDOWPLACEMENT in src/Win32.cs. */
typedef struct {
    int32_t Length, flags, showCmd;
    POINT ptMinPosition, ptMaxPosition;
    RECT rcNormalPosition;
} WINDOWPLACEMENT;

static int x_error;

static int ignore_error(Display *display, XErrorEvent *event) {
    x_error = 1;
    return 0;
}

/* Returns 0 and leaves the structure as it is for a window that X doesn't know. */
int GetWindowPlacement(int32_t hwnd, WINDOWPLACEMENT *placement) {
    Display *display = XOpenDisplay(NULL);
    Window window = (uint32_t)hwnd;
    XWindowAttributes attributes;
    Window child;
    int x, y, found;
    if (display == NULL)
        return 0;
    x_error = 0;
    XErrorHandler previous = XSetErrorHandler(ignore_error);
    found = XGetWindowAttributes(display, window, &attributes) && !x_error
        && XTranslateCoordinates(display, window, attributes.root, 0, 0, &x, &y, &child) && !x_error;
    XSetErrorHandler(previous);
    XCloseDisplay(display);
    if (!found)
        return 0;
    placement->rcNormalPosition.left = x;
    placement->rcNormalPosition.top = y;
    placement->rcNormalPosition.right = x + attributes.width;
    placement->rcNormalPosition.bottom = y + attributes.height;
    return 1;
}
