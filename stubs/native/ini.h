/* Helpers shared by the native stand-ins (no stand-in itself): INI files, the settings store
   named by EDS_SETTINGS, UTF-16 <-> UTF-8, Windows paths. */
#ifndef INI_H
#define INI_H
#include <stddef.h>

#define EXPORT __attribute__((visibility("default")))
#define ALIAS(name, target) EXPORT __typeof__(target) name __attribute__((alias(#target)));

/* 0 = found / written, non-zero = failure. A NULL val removes the key. */
int ini_get(const char *path, const char *sec, const char *key, char *out, size_t n);
int ini_put(const char *path, const char *sec, const char *key, const char *val);
int cfg_get(const char *sec, const char *key, char *out, size_t n);
int cfg_put(const char *sec, const char *key, const char *val);
long cfg_num(const char *sec, const char *key, long def);
/* n = size of out in units, NUL included; to_utf16 returns the length, or -1 if cut short. */
void to_utf8(const unsigned short *w, char *out, size_t n);
int to_utf16(const char *s, unsigned short *out, size_t n);
void unixpath(char *s);
#endif
