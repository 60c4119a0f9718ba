/* Window lookup and message posting over Xlib, shared by the user32 stand-in and edsloader
   (Mono's X11 driver queues a ClientMessage of type _SWF_PostMessageAtom as a window message). */
#ifndef XWIN_H
#define XWIN_H
#include <X11/Xlib.h>

/* Own connection with a quiet X error handler until xw_close; NULL without a display. */
Display *xw_open(void);
/* 1 when no X error happened since xw_open. */
int xw_close(Display *d);
/* The window titled t (_NET_WM_NAME or WM_NAME), or its only child; 0 when none. */
Window xw_find(Display *d, const char *t);
/* data.l[0..3] = hwnd, msg, wParam, lParam; 1 when delivered without error. */
int xw_post(Display *d, Window w, long msg, long wp, long lp);
#endif
