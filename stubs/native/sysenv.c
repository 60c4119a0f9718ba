/* Stand-in for sysenv.dll (also spelled SysEnv.dll): the suite's settings and language files,
   read from the settings store named by EDS_SETTINGS. 0 = HT_Success, 1 = HT_Error. */
#include <ctype.h>
#include <stdio.h>
#include <stdlib.h>
#include <unistd.h>
#include "ini.h"

static unsigned get_u(const char *key, unsigned *out)
{
    char v[64];
    if (!out || cfg_get("system", key, v, sizeof v))
        return 1;
    *out = (unsigned)strtoul(v, NULL, 10);
    return 0;
}

/* Writes [system] key as UTF-16 into out (n chars); an empty string when missing. */
static unsigned get_w(const char *key, unsigned short *out, int n)
{
    char v[4096];
    if (!out || n <= 0)
        return 1;
    *out = 0;
    return cfg_get("system", key, v, sizeof v) || to_utf16(v, out, n) < 0;
}

/* <SYSTEM_DIR>Language/<code>.ini; language 0 is English, others the user's language. */
static int lang_path(unsigned lang, char *p, size_t n)
{
    char dir[3000], code[64] = "EN";
    if (cfg_get("items", "2", dir, sizeof dir) || (lang && cfg_get("system", "Language", code, sizeof code)))
        return 1;
    snprintf(p, n, "%sLanguage/%s.ini", dir, code);
    unixpath(p);
    return 0;
}

static void read_lang(unsigned lang, const unsigned short *sec, const unsigned short *key, int n, unsigned short *out)
{
    char p[4096], s[256], k[256], v[16384];
    if (!out || n <= 0)
        return;
    *out = 0;
    to_utf8(sec, s, sizeof s);
    to_utf8(key, k, sizeof k);
    if (!lang_path(lang, p, sizeof p) && !ini_get(p, s, k, v, sizeof v))
        to_utf16(v, out, n);
}

EXPORT unsigned HT_ReadINIFileW(unsigned item, unsigned short *val, int *len)
{
    char key[16], v[4096];
    int n;
    snprintf(key, sizeof key, "%u", item);
    if (!val || !len || *len <= 0 || cfg_get("items", key, v, sizeof v) || (n = to_utf16(v, val, *len)) < 0)
        return 1;
    *len = n;
    return 0;
}

EXPORT unsigned HT_WriteINIFileW(unsigned item, const unsigned short *val)
{
    char key[16], v[4096];
    snprintf(key, sizeof key, "%u", item);
    to_utf8(val, v, sizeof v);
    return cfg_put("items", key, v) != 0;
}

EXPORT unsigned HT_GetPSDDiskFilePathW(unsigned short *path)
{
    return get_w("PSDDiskFilePath", path, 256);
}

EXPORT void HT_GetUserDefaultLangStringW(unsigned short *lang)
{
    get_w("Language", lang, 64);
}

EXPORT unsigned HT_GetLastSPWLogTime(char *use, char *change)
{
    int a = cfg_get("system", "LastSPWUseTime", use, 4096), b = cfg_get("system", "LastSPWChangeTime", change, 4096);
    return a || b;
}

EXPORT unsigned HT_QueryPSDStatusAsStartup(unsigned *status)
{
    return get_u("PSDStartupStatus", status);
}

EXPORT unsigned HT_QueryCCPSDStatus(unsigned *status)
{
    return get_u("CCPSDStatus", status);
}

EXPORT unsigned HT_IsGuestsGroup(unsigned *guest)
{
    return get_u("Guest", guest);
}

EXPORT int HT_ISUSB_FixHardDisk(unsigned short letter, unsigned *usb)
{
    char v[64] = "", *c;
    int rc = cfg_get("system", "USBDisks", v, sizeof v);
    for (c = v; *c && toupper((unsigned char)*c) != toupper(letter); c++)
        ;
    if (usb)
        *usb = letter && *c;
    return rc;
}

EXPORT int HT_IsLangINIFileExistsEX(unsigned lang)
{
    char p[4096];
    return !lang_path(lang, p, sizeof p) && !access(p, R_OK);
}

EXPORT void HT_ReadLangINIFileWS(const unsigned short *sec, const unsigned short *key, int n, unsigned short *out)
{
    read_lang(1, sec, key, n, out);
}

EXPORT void HT_ReadLangINIFileEXWS(unsigned lang, const unsigned short *sec, const unsigned short *key, int n, unsigned short *out)
{
    read_lang(lang, sec, key, n, out);
}
