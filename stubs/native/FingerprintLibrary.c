/* Stand-in for FingerprintLibrary.dll: records the supervisor password handed to the
   fingerprint software as [record] FPSuPwd in the settings store; refuses (1) while
   [system] FPInstalled is not 1. */
#include "ini.h"

EXPORT int HTFP_SetSuPwd(const char *pwd)
{
    if (cfg_num("system", "FPInstalled", 0) != 1)
        return 1;
    return cfg_put("record", "FPSuPwd", pwd ? pwd : "");
}
