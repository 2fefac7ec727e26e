using System;
using System.Runtime.InteropServices;

namespace InstallAK
{
    public partial class InstallAK
    {
        /// <summary>
        /// Reads the ProductVersion string from the file's version resource, in the language and
        /// code page of its first translation; "" when the file has none.
        /// </summary>
        public static string GetVersion(string path)
        {
            int handle;
            int size = Win32Imports.GetFileVersionInfoSize(path, out handle);
            if (size <= 0) return "";

            byte[] block = new byte[size];
            if (!Win32Imports.GetFileVersionInfo(path, handle, size, block)) return "";

            string subBlock;
            string version;
            unsafe
            {
                // The values point into the block, so the block stays pinned while they are read.
                fixed (byte* pinned = block)
                {
                    Int16* translation;
                    uint len;
                    if (!Win32Imports.VerQueryValue(block, "\\VarFileInfo\\Translation", out translation, out len) || len < 4)
                        return "";
                    subBlock = String.Format("\\StringFileInfo\\{0:x4}{1:x4}\\ProductVersion", translation[0], translation[1]);

                    IntPtr value;
                    uint versionLen;
                    if (!Win32Imports.VerQueryValue(block, subBlock, out value, out versionLen) || value == IntPtr.Zero)
                        return "";
                    version = Marshal.PtrToStringAnsi(value);
                }
            }
            return version;
        }
    }
}
