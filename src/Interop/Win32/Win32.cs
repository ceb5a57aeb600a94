/*
 * P/Invoke declarations of Windows API functions. Under Mono on Linux, TalriRix.Library.dll.config
 * maps kernel32.dll to the stand-in built from stubs/kernel32.
 */
using System.Runtime.InteropServices;

namespace TalriRix.Library.Interop.Win32
{
    public static class Win32
    {
        /// <summary>
        /// Fills the bytes available to the caller, the total size and the total free bytes of the
        /// volume that holds the folder. Returns false when the folder cannot be queried.
        /// </summary>
        [DllImport("kernel32.dll", CharSet = CharSet.Auto, SetLastError = true)]
        [return: MarshalAs(UnmanagedType.Bool)]
        public static extern bool GetDiskFreeSpaceEx(string lpDirectoryName, ref long lpFreeBytesAvailable, ref long lpTotalNumberOfBytes, ref long lpTotalNumberOfFreeBytes);
    }
}
