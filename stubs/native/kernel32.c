/* Stand-in for Windows' kernel32.dll: WritePrivateProfileString (Ansi), a real INI write. */
#include "ini.h"

EXPORT long WritePrivateProfileString(const char *sec, const char *key, const char *val, const char *path)
{
    return sec && key && path && !ini_put(path, sec, key, val);
}
