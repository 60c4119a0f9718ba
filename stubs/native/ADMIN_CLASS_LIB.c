/* Stand-in for ADMIN_CLASS_LIB.dll: security chip state from [system] of the settings store,
   the auto-lock minutes (item 24) and the web registration (recorded in [record]). */
#include <stdio.h>
#include "ini.h"

EXPORT int TPMPluginExamination(void)
{
    return cfg_num("system", "TPMExamination", 0) != 0;
}

EXPORT int IsTPMReady(void)
{
    return cfg_num("system", "TPMReady", 0) != 0;
}

EXPORT int GetTPMStatus(void)
{
    return (int)cfg_num("system", "TPMStatus", 0);
}

EXPORT int RefreshAllPSDInfoToRegistry(void)
{
    return 0;
}

EXPORT int SetPSDTimeOutMins(int minutes)
{
    char v[16];
    snprintf(v, sizeof v, "%d", minutes);
    return cfg_put("items", "24", v);
}

EXPORT int RegisterToWebSite(void *owner)
{
    (void)owner;
    return cfg_put("record", "RegisteredToWebSite", "1");
}
