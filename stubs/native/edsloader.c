/* Stand-in for the suite's loader (edsloader): a hidden window titled "eDSloader" that records
   the messages posted to it in <SYSTEM_DIR>log/edsloader.log and on stdout, and that posts the
   enable message (WM_USER+911, 170, 170) to each host window it finds. Runs until killed. */
#include <stdio.h>
#include <string.h>
#include <sys/select.h>
#include <sys/stat.h>
#include <X11/Xatom.h>
#include "ini.h"
#include "xwin.h"

static const char *hosts[] = { "Egis Launcher", "Alririo Empowering Technology" };

static int quiet(Display *d, XErrorEvent *e)
{
    (void)d, (void)e;
    return 0;
}

int main(void)
{
    char log[4200] = "";
    Window seen[2] = { 0, 0 }, w, top, child;
    Display *d = XOpenDisplay(NULL), *x;
    Atom post;
    XEvent e;
    fd_set fds;
    int i;
    if (!d)
    {
        fprintf(stderr, "edsloader: no X display\n");
        return 1;
    }
    if (!cfg_get("items", "2", log, 4096))
    {
        strcat(log, "log");
        unixpath(log);
        mkdir(log, 0777);
        strcat(log, "/edsloader.log");
    }
    setvbuf(stdout, NULL, _IOLBF, 0);
    XSetErrorHandler(quiet);
    /* Found by title, FindWindow hands out the titled window's only child: listen there. */
    top = XCreateSimpleWindow(d, DefaultRootWindow(d), 0, 0, 1, 1, 0, 0, 0);
    child = XCreateSimpleWindow(d, top, 0, 0, 1, 1, 0, 0, 0);
    XStoreName(d, top, "eDSloader");
    XChangeProperty(d, top, XInternAtom(d, "_NET_WM_NAME", False), XInternAtom(d, "UTF8_STRING", False), 8,
                    PropModeReplace, (const unsigned char *)"eDSloader", 9);
    XMapWindow(d, child);
    post = XInternAtom(d, "_SWF_PostMessageAtom", False);
    XFlush(d);
    for (;;)
    {
        /* Every round: a host window not reached yet gets the enable message; watching it for
           DestroyNotify lets a restarted host (which may get the same window id) get it again. */
        if ((x = xw_open()))
        {
            for (i = 0; i < 2; i++)
                if ((w = xw_find(x, hosts[i])) && w != seen[i] && xw_post(x, w, 0x400 + 911, 170, 170))
                    XSelectInput(d, seen[i] = w, StructureNotifyMask);
            xw_close(x);
        }
        while (XPending(d))
        {
            XNextEvent(d, &e);
            for (i = 0; i < 2; i++)
                if (e.type == DestroyNotify && e.xdestroywindow.window == seen[i])
                    seen[i] = 0;
            if (e.type == ClientMessage && e.xclient.message_type == post)
            {
                FILE *f = *log ? fopen(log, "a") : NULL;
                printf("%ld %ld %ld\n", e.xclient.data.l[1], e.xclient.data.l[2], e.xclient.data.l[3]);
                if (f)
                {
                    fprintf(f, "%ld %ld %ld\n", e.xclient.data.l[1], e.xclient.data.l[2], e.xclient.data.l[3]);
                    fclose(f);
                }
            }
        }
        FD_ZERO(&fds);
        FD_SET(ConnectionNumber(d), &fds);
        select(ConnectionNumber(d) + 1, &fds, NULL, NULL, &(struct timeval){ 1, 0 });
    }
}
