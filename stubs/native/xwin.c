/* Shared X11 helpers for the user32 stand-in and edsloader (see xwin.h). */
#include <pthread.h>
#include <stdlib.h>
#include <string.h>
#include <X11/Xatom.h>
#include "xwin.h"

static pthread_mutex_t lock = PTHREAD_MUTEX_INITIALIZER;
static Display *ours;
static int failed;
static XErrorHandler old;

static int on_error(Display *d, XErrorEvent *e)
{
    if (d == ours)
        return failed = 1, 0;
    return old ? old(d, e) : 0;
}

Display *xw_open(void)
{
    pthread_mutex_lock(&lock);
    if (!(ours = XOpenDisplay(NULL)))
    {
        pthread_mutex_unlock(&lock);
        return NULL;
    }
    failed = 0;
    old = XSetErrorHandler(on_error);
    return ours;
}

int xw_close(Display *d)
{
    int ok;
    XSync(d, False);
    ok = !failed;
    XSetErrorHandler(old);
    XCloseDisplay(d);
    ours = NULL;
    pthread_mutex_unlock(&lock);
    return ok;
}

static int titled(Display *d, Window w, Atom prop, const char *t)
{
    Atom type;
    int fmt, hit;
    unsigned long n, rest;
    unsigned char *v = NULL;
    hit = XGetWindowProperty(d, w, prop, 0, 1024, False, AnyPropertyType, &type, &fmt, &n, &rest, &v) == Success
        && v && fmt == 8 && n == strlen(t) && !memcmp(v, t, n);
    if (v)
        XFree(v);
    return hit;
}

static int has(Display *d, Window w, Atom prop)
{
    Atom type = None;
    int fmt;
    unsigned long n, rest;
    unsigned char *v = NULL;
    XGetWindowProperty(d, w, prop, 0, 0, False, AnyPropertyType, &type, &fmt, &n, &rest, &v);
    if (v)
        XFree(v);
    return type != None;
}

/* Only top-level windows count, as on Windows: children of the root, or windows a window
   manager has framed (they carry WM_STATE). Mono titles its controls too. */
Window xw_find(Display *d, const char *t)
{
    Atom net = XInternAtom(d, "_NET_WM_NAME", False), state = XInternAtom(d, "WM_STATE", False);
    size_t i, n = 1, cap = 4096;
    Window *q = malloc(cap * sizeof *q), found = 0, r, p, *c;
    unsigned j, k;
    if (!q)
        return 0;
    q[0] = DefaultRootWindow(d);
    for (i = 0; i < n && !found; i++)
    {
        c = NULL;
        if (!XQueryTree(d, q[i], &r, &p, &c, &k))
            continue;
        for (j = 0; j < k && !found; j++)
        {
            if ((!i || has(d, c[j], state)) && (titled(d, c[j], net, t) || titled(d, c[j], XA_WM_NAME, t)))
                found = c[j];
            else if (n < cap)
                q[n++] = c[j];
        }
        if (c)
            XFree(c);
    }
    free(q);
    c = NULL;
    if (found && XQueryTree(d, found, &r, &p, &c, &k) && k == 1)
        found = c[0];
    if (c)
        XFree(c);
    return found;
}

int xw_post(Display *d, Window w, long msg, long wp, long lp)
{
    XEvent ev;
    int sent;
    memset(&ev, 0, sizeof ev);
    ev.xclient.type = ClientMessage;
    ev.xclient.window = w;
    ev.xclient.message_type = XInternAtom(d, "_SWF_PostMessageAtom", False);
    ev.xclient.format = 32;
    ev.xclient.data.l[0] = (long)w;
    ev.xclient.data.l[1] = msg;
    ev.xclient.data.l[2] = wp;
    ev.xclient.data.l[3] = lp;
    failed = 0;
    sent = w && XSendEvent(d, w, False, NoEventMask, &ev);
    XSync(d, False);
    return sent && !failed;
}
