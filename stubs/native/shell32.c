/* Stand-in for Windows' shell32.dll: ShellExecuteW starts a .NET program (.exe) under mono;
   any other file reports "file not found" (2). Success is a value above 32. */
#include <string.h>
#include <strings.h>
#include <sys/wait.h>
#include <unistd.h>
#include "ini.h"

EXPORT long ShellExecuteW(void *owner, const unsigned short *op, const unsigned short *file,
                          const unsigned short *params, const unsigned short *dir, int show)
{
    char f[4096], p[4096], d[4096];
    size_t n;
    pid_t pid;
    (void)owner, (void)op, (void)show;
    to_utf8(file, f, sizeof f);
    to_utf8(params, p, sizeof p);
    to_utf8(dir, d, sizeof d);
    unixpath(f);
    unixpath(d);
    n = strlen(f);
    if (n < 4 || strcasecmp(f + n - 4, ".exe") || access(f, R_OK))
        return 2;
    if ((pid = fork()) < 0)
        return 0;
    if (!pid)
    {
        /* The grandchild runs the program, so nobody is left to reap. */
        if (!fork())
        {
            if (*d && chdir(d))
                _exit(127);
            execl("/bin/sh", "sh", "-c", "exec mono \"$0\" $1", f, p, (char *)NULL);
            _exit(127);
        }
        _exit(0);
    }
    waitpid(pid, NULL, 0);
    return 33;
}
