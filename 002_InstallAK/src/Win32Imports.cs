using System;
using System.Runtime.InteropServices;
using System.Text;

namespace InstallAK
{
    /// <summary>
    /// Declarations for the Win32 calls the installer helper uses to read file version data, the
    /// module path and the raw command line.
    /// </summary>
    public class Win32Imports
    {
        [DllImport("version.dll")]
        public static extern bool GetFileVersionInfo(string sFileName, int handle, int size, byte[] infoBuffer);

        [DllImport("version.dll")]
        public static extern int GetFileVersionInfoSize(string sFileName, out int handle);

        /// <summary>
        /// The value points into the block and is not the caller's to free, so it comes back as a
        /// pointer, read while the block is pinned.
        /// </summary>
        [DllImport("version.dll")]
        public static extern bool VerQueryValue(byte[] pBlock, String pSubBlock, out IntPtr pValue, out uint len);

        /// <summary>
        /// Pointer overload for binary values such as the translation table; callers need an unsafe
        /// context.
        /// </summary>
        [DllImport("version.dll")]
        public unsafe static extern bool VerQueryValue(byte[] pBlock, String pSubBlock, out Int16* pValue, out uint len);

        [DllImport("kernel32.dll", SetLastError = true)]
        [return: MarshalAs(UnmanagedType.U4)]
        public static extern uint GetModuleFileName([In] IntPtr hModule, [Out] StringBuilder lpFilename, [In] [MarshalAs(UnmanagedType.U4)] int nSize);
        /// <summary>
        /// CharSet.Auto must match Marshal.PtrToStringAuto, which is used to read this pointer
        /// back.
        /// </summary>
        [DllImport("kernel32", CharSet=CharSet.Auto)]
        public static extern IntPtr GetCommandLine();

    }
}
