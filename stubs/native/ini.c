/* INI reading/writing, the settings store and string conversion shared by the native stand-ins. */
#define _GNU_SOURCE
#include <ctype.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <strings.h>
#include <unistd.h>
#include "ini.h"

void unixpath(char *s)
{
    for (; *s; s++)
        if (*s == '\\')
            *s = '/';
}

static char *trim(char *s)
{
    char *e;
    while (isspace((unsigned char)*s))
        s++;
    e = s + strlen(s);
    while (e > s && isspace((unsigned char)e[-1]))
        *--e = 0;
    return s;
}

/* Splits a line in place: 1 = "[name]" (*k = name), 2 = "key=value", 0 = anything else. */
static int parse(char *s, char **k, char **v)
{
    char *e;
    if (!memcmp(s, "\xEF\xBB\xBF", 3))
        s += 3;
    s = trim(s);
    if (*s == '[' && (e = strchr(s, ']')))
    {
        *e = 0;
        *k = trim(s + 1);
        return 1;
    }
    if (*s == ';' || *s == '#' || !(e = strchr(s, '=')))
        return 0;
    *e = 0;
    *k = trim(s);
    *v = trim(e + 1);
    return 2;
}

int ini_get(const char *path, const char *sec, const char *key, char *out, size_t n)
{
    char p[4096], *line = NULL, *k, *v;
    size_t cap = 0;
    int in = 0, rc = 1, t;
    FILE *f;
    snprintf(p, sizeof p, "%s", path);
    unixpath(p);
    if (!(f = fopen(p, "r")))
        return 1;
    while (rc && getline(&line, &cap, f) > 0)
    {
        if ((t = parse(line, &k, &v)) == 1)
            in = !strcasecmp(k, sec);
        else if (t == 2 && in && !strcasecmp(k, key))
            rc = snprintf(out, n, "%s", v) < 0;
    }
    free(line);
    fclose(f);
    return rc;
}

int ini_put(const char *path, const char *sec, const char *key, const char *val)
{
    char p[4096], tmp[4200], *line = NULL, *buf = NULL, *c, *k, *v;
    size_t cap = 0, len = 0;
    int in = 0, done = 0, t, hit, rc;
    FILE *f, *m;
    snprintf(p, sizeof p, "%s", path);
    unixpath(p);
    f = fopen(p, "r");
    if (!(m = open_memstream(&buf, &len)))
        return 1;
    while (f && getline(&line, &cap, f) > 0)
    {
        c = strdup(line);
        t = parse(c, &k, &v);
        if (t == 1 && in && !done)
        {
            if (val)
                fprintf(m, "%s=%s\n", key, val);
            done = 1;
        }
        if (t == 1)
            in = !strcasecmp(k, sec);
        hit = t == 2 && in && !done && !strcasecmp(k, key);
        free(c);
        if (hit && val)
            fprintf(m, "%s=%s\n", key, val);
        done |= hit;
        if (!hit)
            fputs(line, m);
    }
    fflush(m);
    if (!done && val)
    {
        if (len && buf[len - 1] != '\n')
            fputc('\n', m);
        if (!in)
            fprintf(m, "[%s]\n", sec);
        fprintf(m, "%s=%s\n", key, val);
    }
    fclose(m);
    if (f)
        fclose(f);
    free(line);
    snprintf(tmp, sizeof tmp, "%s.%d", p, (int)getpid());
    rc = !(f = fopen(tmp, "w")) || fwrite(buf, 1, len, f) != len;
    rc = (f && fclose(f)) || rc || rename(tmp, p);
    if (rc)
        unlink(tmp);
    free(buf);
    return rc;
}

int cfg_get(const char *sec, const char *key, char *out, size_t n)
{
    const char *p = getenv("EDS_SETTINGS");
    return !p || ini_get(p, sec, key, out, n);
}

int cfg_put(const char *sec, const char *key, const char *val)
{
    const char *p = getenv("EDS_SETTINGS");
    return !p || ini_put(p, sec, key, val);
}

long cfg_num(const char *sec, const char *key, long def)
{
    char v[64];
    return cfg_get(sec, key, v, sizeof v) ? def : strtol(v, NULL, strncasecmp(v, "0x", 2) ? 10 : 16);
}

void to_utf8(const unsigned short *w, char *o, size_t n)
{
    size_t i = 0;
    for (; w && *w; w++)
    {
        unsigned long c = *w;
        int len, k;
        if (c >= 0xD800 && c < 0xDC00 && w[1] >= 0xDC00 && w[1] < 0xE000)
            c = 0x10000 + ((c - 0xD800) << 10) + (*++w - 0xDC00);
        len = c < 0x80 ? 1 : c < 0x800 ? 2 : c < 0x10000 ? 3 : 4;
        if (i + len >= n)
            break;
        for (k = len - 1; k > 0; k--, c >>= 6)
            o[i + k] = (char)(0x80 | (c & 0x3F));
        o[i] = (char)(len == 1 ? c : (0xF00 >> len) | c);
        i += len;
    }
    if (n)
        o[i] = 0;
}

int to_utf16(const char *s, unsigned short *o, size_t n)
{
    const unsigned char *p = (const unsigned char *)s;
    size_t i = 0;
    while (*p)
    {
        unsigned long c = *p++;
        int more = c >= 0xF0 ? 3 : c >= 0xE0 ? 2 : c >= 0xC0 ? 1 : 0;
        if (more)
            c &= 0x3F >> more;
        while (more-- && (*p & 0xC0) == 0x80)
            c = c << 6 | (*p++ & 0x3F);
        if (i + 1 + (c >= 0x10000) >= n)
        {
            if (n)
                o[i] = 0;
            return -1;
        }
        if (c >= 0x10000)
        {
            o[i++] = (unsigned short)(0xD800 + ((c - 0x10000) >> 10));
            c = 0xDC00 + (c & 0x3FF);
        }
        o[i++] = (unsigned short)c;
    }
    if (n)
        o[i] = 0;
    return (int)i;
}
