/* Stand-in for the user32.dll window functions ReportPreviewForm calls through P/Invoke: FindWindow and
 * DestroyWindow. Linux has no user32; the program's windows are X11 windows here, so a window handle is an X11
 * window id: FindWindow looks for a top-level window (a child of the root window, or a child of a window manager's
 * frame) whose title is the given one, and DestroyWindow destroys that window. With no X display nothing is found.
 * Further calls of other parts follow below. Built by User32Native.csproj with gcc; mapped to the DLL name by the
 * dllmap entries of NextGenReportLibrary.dll.config and of each other caller's <assembly>.dll.config.
 * The few Xlib declarations needed are written out here, so only the X11 runtime library (libX11.so.6) is needed. */
#include <stddef.h>
#include <stdint.h>
#include <string.h>
#include <poll.h>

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

/* GetActiveWindow(): the window that has the input focus (008's DTM dialogs take it as their owner); 0 when none
 * has it or there is no X display. */
extern int XGetInputFocus(Display *display, Window *focus, int *revert_to);

void *GetActiveWindow(void)
{
    Display *display = display_connection();
    Window focus = 0;
    int revert_to = 0;
    if (!display || !XGetInputFocus(display, &focus, &revert_to) || focus <= 1) return NULL; /* None or PointerRoot */
    return (void *)(uintptr_t)focus;
}

/* The calls 020's EditorHolder makes while its drop-down is open. */
typedef int (*EnumChildProc)(void *hwnd, intptr_t lparam);

/* Calls proc for every descendant of w, each window before its own children; 0 once proc answered 0. */
static int enum_descendants(Display *display, Window w, EnumChildProc proc, intptr_t lparam)
{
    Window root, parent, *children = NULL;
    unsigned int count = 0;
    int go_on = 1;
    if (!XQueryTree(display, w, &root, &parent, &children, &count)) return 1;
    for (unsigned int i = 0; i < count && go_on; i++)
        go_on = proc((void *)(uintptr_t)children[i], lparam) && enum_descendants(display, children[i], proc, lparam);
    if (children) XFree(children);
    return go_on;
}

/* EnumChildWindows(hWndParent, lpEnumFunc, lParam): the child windows of a toolkit window are its X11 subwindows
 * (a control's own window holds its client window, which holds its children's windows). Nonzero when the parent
 * was there to enumerate, whether or not lpEnumFunc stopped early. */
int EnumChildWindows(void *parent, EnumChildProc proc, intptr_t lparam)
{
    Window root, above, *children = NULL;
    unsigned int count = 0;
    Display *display = display_connection();
    if (!display || !parent || !proc || !XQueryTree(display, (Window)(uintptr_t)parent, &root, &above, &children, &count)) return 0;
    if (children) XFree(children);
    enum_descendants(display, (Window)(uintptr_t)parent, proc, lparam);
    return 1;
}

/* SendMessage(hWnd, Msg, wParam, lParam): an X11 window has no window procedure this library could call, so no
 * window here handles a Win32 message (e.g. DTM_GETMONTHCAL); like DefWindowProc for a message it does not know,
 * the answer is 0. */
intptr_t SendMessage(void *hwnd, unsigned int msg, uintptr_t wparam, intptr_t lparam)
{
    (void)hwnd; (void)msg; (void)wparam; (void)lparam;
    return 0;
}

/* MsgWaitForMultipleObjects(nCount, pHandles, fWaitAll, dwMilliseconds, dwWakeMask): there are no kernel objects to
 * wait for here, so the handles are not read; the call waits until this library's X connection has input or the
 * time is up. The program's own window input arrives on the toolkit's connection, which this library cannot see,
 * so in practice it is a pause of dwMilliseconds. Answers WAIT_OBJECT_0 + nCount for input, else WAIT_TIMEOUT. */
extern int XConnectionNumber(Display *display);

unsigned int MsgWaitForMultipleObjects(unsigned int count, const void *handles, int wait_all, unsigned int milliseconds, unsigned int wake_mask)
{
    Display *display = display_connection();
    struct pollfd input = { display ? XConnectionNumber(display) : -1, POLLIN, 0 };
    (void)handles; (void)wait_all; (void)wake_mask;
    return poll(&input, 1, (int)milliseconds) > 0 ? count : 0x102u;
}
