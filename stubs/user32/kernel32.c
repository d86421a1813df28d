/*
 * Stand-in for Windows' kernel32.dll, so that the library's call of
 * IsWow64Process (E3series.Simplify.Helpers.Native.WinApi) runs on Linux.
 *
 * Built by user32.targets with gcc into the output directory as
 * libkernel32.dll.so, the name .NET probes for DllImport("kernel32.dll").
 */
#include <stdint.h>
#include <string.h>
#include <sys/utsname.h>

typedef int32_t BOOL;                       /* Win32 BOOL: 4 bytes */

/* Answers for this process, whatever the handle: TRUE only when this is a
 * 32-bit build running on a 64-bit system (as WOW64 would be). Returns 1. */
BOOL IsWow64Process(intptr_t process, BOOL *wow64)
{
    (void)process;
    if (!wow64)
        return 0;
    *wow64 = 0;
    if (sizeof(void *) == 4) {
        struct utsname u;
        if (uname(&u) == 0 && strstr(u.machine, "64"))
            *wow64 = 1;
    }
    return 1;
}
