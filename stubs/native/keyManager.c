/* Stand-in for keyManager.dll: checks a password against [system] SupervisorPassword. */
#include <string.h>
#include "ini.h"

EXPORT unsigned HTKM_CheckPasswordW(const unsigned short *pwd, unsigned len, unsigned keyKind)
{
    unsigned short w[512] = {0};
    char want[1024], got[1024];
    unsigned i;
    (void)keyKind;
    if (!pwd || cfg_get("system", "SupervisorPassword", want, sizeof want))
        return 1;
    for (i = 0; i < len && i < 511 && pwd[i]; i++)
        w[i] = pwd[i];
    to_utf8(w, got, sizeof got);
    return strcmp(got, want) ? 2001 : 0;
}
