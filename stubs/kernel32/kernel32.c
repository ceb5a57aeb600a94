/*
 * Stand-in for Windows' kernel32.dll, which Linux lacks: exports GetDiskFreeSpaceEx alone, the one
 * function TalriRix.Library.Interop.Win32.Win32 declares. The figures come from statvfs of the
 * path. Built as libkernel32.so by src/TalriRix.Library.csproj; TalriRix.Library.dll.config maps
 * kernel32.dll to it under Mono.
 */
#include <sys/statvfs.h>

int GetDiskFreeSpaceEx(const char *path, long long *freeBytesAvailable, long long *totalNumberOfBytes, long long *totalNumberOfFreeBytes)
{
    struct statvfs s;
    if (statvfs(path, &s) != 0)
    {
        return 0;
    }
    *freeBytesAvailable = (long long)s.f_bavail * s.f_frsize;
    *totalNumberOfBytes = (long long)s.f_blocks * s.f_frsize;
    *totalNumberOfFreeBytes = (long long)s.f_bfree * s.f_frsize;
    return 1;
}
