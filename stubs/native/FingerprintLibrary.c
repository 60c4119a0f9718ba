/* Stand-in for FingerprintLibrary.dll: records the supervisor password handed to the
   fingerprint software as [record] FPSuPwd in the settings store. */
#include "ini.h"

EXPORT int HTFP_SetSuPwd(const char *pwd)
{
    return cfg_put("record", "FPSuPwd", pwd ? pwd : "");
}
