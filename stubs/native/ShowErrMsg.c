/* Stand-in for ShowErrMsg.dll: reports the error codes on stderr instead of a message box. */
#include <stdio.h>
#include "ini.h"

EXPORT int ShowErrorMessage(void *owner, int apError, unsigned apiError)
{
    (void)owner;
    fprintf(stderr, "ShowErrorMessage: APErr=%d APIErr=%u\n", apError, apiError);
    return 1;
}
