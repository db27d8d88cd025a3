/* Stand-in for the user32.dll window functions ReportPreviewForm calls through P/Invoke: FindWindow and
 * DestroyWindow. Linux has no user32; the program's windows are X11 windows here, so a window handle is an X11
 * window id: FindWindow looks for a top-level window (a child of the root window, or a child of a window manager's
 * frame) whose title is the given one, and DestroyWindow destroys that window. With no X display nothing is found.
 * Built by User32Native.csproj with gcc; mapped to the DLL name by the dllmap entries of NextGenReportLibrary.dll.config.
 * The few Xlib declarations needed are written out here, so only the X11 runtime library (libX11.so.6) is needed. */
#include <stddef.h>
#include <stdint.h>
#include <string.h>

typedef struct _XDisplay Display;
typedef unsigned long Window;
typedef int Status;

extern Display *XOpenDisplay(const char *name);
extern Window XDefaultRootWindow(Display *display);
extern Status XQueryTree(Display *display, Window w, Window *root, Window *parent, Window **children, unsigned int *count);
extern Status XFetchName(Display *display, Window w, char **name);
extern int XFree(void *data);
extern int XDestroyWindow(Display *display, Window w);
extern int XFlush(Display *display);

static Display *display_connection(void)
{
    static Display *display;
    if (!display) display = XOpenDisplay(NULL);
    return display;
}

static int has_title(Display *display, Window w, const char *title)
{
    char *name = NULL;
    int same = XFetchName(display, w, &name) && name && strcmp(name, title) == 0;
    if (name) XFree(name);
    return same;
}

/* Searches w's children, and their children (windows a window manager reparented into frames), for the title. */
static Window find_titled(Display *display, Window w, const char *title, int depth)
{
    Window root, parent, *children = NULL, found = 0;
    unsigned int count = 0;
    if (!XQueryTree(display, w, &root, &parent, &children, &count)) return 0;
    for (unsigned int i = 0; i < count && !found; i++)
    {
        if (has_title(display, children[i], title)) found = children[i];
        else if (depth > 0) found = find_titled(display, children[i], title, depth - 1);
    }
    if (children) XFree(children);
    return found;
}

/* FindWindow(className, windowName): only the title is matched; a null title finds nothing. The DllImport's
 * CharSet.Auto is Ansi (UTF-8) under Mono on Linux, where the plain name is looked up first. */
void *FindWindow(const char *class_name, const char *window_name)
{
    (void)class_name;
    Display *display = display_connection();
    if (!display || !window_name) return NULL;
    return (void *)(uintptr_t)find_titled(display, XDefaultRootWindow(display), window_name, 1);
}

/* DestroyWindow(hWnd): nonzero when the window was destroyed. */
int DestroyWindow(void *hwnd)
{
    Display *display = display_connection();
    if (!display || !hwnd) return 0;
    XDestroyWindow(display, (Window)(uintptr_t)hwnd);
    XFlush(display);
    return 1;
}
