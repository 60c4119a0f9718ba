/* Stand-in for Windows' user32.dll over X11: finding a window by title and posting it messages
   the way Mono's X11 driver receives them; the rest is harmless. */
#include "ini.h"
#include "xwin.h"

static Window find(const char *title)
{
    Display *d;
    Window w = 0;
    if (title && (d = xw_open()))
    {
        w = xw_find(d, title);
        xw_close(d);
    }
    return w;
}

/* No X window carries a Windows class name, so a class never matches. */
EXPORT unsigned long FindWindow(const char *cls, const char *title)
{
    return cls ? 0 : find(title);
}

EXPORT unsigned long FindWindowW(const unsigned short *cls, const unsigned short *title)
{
    char t[1024];
    if (cls || !title)
        return 0;
    to_utf8(title, t, sizeof t);
    return find(t);
}

/* Only 32 bits of wParam and lParam travel; callers pass int or IntPtr. */
EXPORT int PostMessage(unsigned long w, int msg, long wp, long lp)
{
    Display *d = xw_open();
    int ok;
    if (!d)
        return 0;
    ok = xw_post(d, w, msg, (int)wp, (int)lp);
    return xw_close(d) && ok;
}
ALIAS(PostMessageW, PostMessage)

/* No reply crosses processes: the message is posted and 0 returned. */
EXPORT long SendMessage(unsigned long w, int msg, long wp, long lp)
{
    PostMessage(w, msg, wp, lp);
    return 0;
}
ALIAS(SendMessageW, SendMessage)

static Window top(Display *d, Window w)
{
    Window r, p, *c = NULL;
    unsigned n;
    while (w && XQueryTree(d, w, &r, &p, &c, &n))
    {
        if (c)
            XFree(c);
        if (p == r)
            break;
        w = p;
    }
    return w;
}

EXPORT int SetForegroundWindow(unsigned long w)
{
    Display *d = xw_open();
    if (!d)
        return 0;
    XRaiseWindow(d, top(d, w));
    return xw_close(d);
}

/* SW_HIDE (0) unmaps, anything else maps and raises; returns whether it was visible. */
EXPORT int ShowWindow(unsigned long w, int cmd)
{
    Display *d = xw_open();
    XWindowAttributes a;
    int was = 0;
    if (!d)
        return 0;
    w = top(d, w);
    if (XGetWindowAttributes(d, w, &a))
        was = a.map_state == IsViewable;
    if (cmd)
        XMapRaised(d, w);
    else
        XUnmapWindow(d, w);
    xw_close(d);
    return was;
}

EXPORT int AllowSetForegroundWindow(int pid)
{
    (void)pid;
    return 1;
}

/* No Windows cursors here: NULL makes the callers keep their default cursor. */
EXPORT void *LoadCursorFromFileW(const unsigned short *path)
{
    (void)path;
    return 0;
}
