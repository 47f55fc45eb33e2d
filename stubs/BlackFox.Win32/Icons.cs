// Stand-in for BlackFox.Win32.Icons: asks the Windows shell (SHGetFileInfo) for the icon of a file
// extension. Where there is no shell (Mono on Linux), no icon is found and null is returned.
using System;
using System.Drawing;
using System.IO;
using System.Runtime.InteropServices;

namespace BlackFox.Win32
{
    public static class Icons
    {
        public enum SystemIconSize
        {
            Large,
            Small
        }

        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Auto)]
        private struct SHFILEINFO
        {
            public IntPtr hIcon;
            public int iIcon;
            public uint dwAttributes;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 260)]
            public string szDisplayName;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 80)]
            public string szTypeName;
        }

        private const uint SHGFI_ICON = 0x100;
        private const uint SHGFI_LARGEICON = 0x0;
        private const uint SHGFI_SMALLICON = 0x1;
        private const uint SHGFI_USEFILEATTRIBUTES = 0x10;
        private const uint FILE_ATTRIBUTE_NORMAL = 0x80;

        [DllImport("shell32.dll", CharSet = CharSet.Auto)]
        private static extern IntPtr SHGetFileInfo(string pszPath, uint dwFileAttributes, ref SHFILEINFO psfi, uint cbFileInfo, uint uFlags);

        [DllImport("user32.dll")]
        private static extern bool DestroyIcon(IntPtr hIcon);

        /// <summary>
        /// Returns the shell's icon for files with this extension (".nc" or "nc"), or null when the
        /// shell has none or is not there.
        /// </summary>
        public static Icon IconFromExtension(string extension, SystemIconSize size)
        {
            if (string.IsNullOrEmpty(extension))
            {
                return null;
            }
            if (extension[0] != '.')
            {
                extension = "." + extension;
            }

            try
            {
                SHFILEINFO info = new SHFILEINFO();
                uint flags = SHGFI_ICON | SHGFI_USEFILEATTRIBUTES | (size == SystemIconSize.Small ? SHGFI_SMALLICON : SHGFI_LARGEICON);
                SHGetFileInfo("file" + extension, FILE_ATTRIBUTE_NORMAL, ref info, (uint)Marshal.SizeOf(info), flags);
                if (info.hIcon == IntPtr.Zero)
                {
                    return null;
                }

                Icon icon = (Icon)Icon.FromHandle(info.hIcon).Clone();
                DestroyIcon(info.hIcon);
                return icon;
            }
            catch (DllNotFoundException)
            {
                return null;
            }
            catch (EntryPointNotFoundException)
            {
                return null;
            }
        }
    }
}
