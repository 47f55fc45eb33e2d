/*
 * Gets a file's or folder's shell icon as a frozen WPF bitmap in three steps. SHGetFileInfo gives
 * the icon's index in the system image list, SHGetImageList gives the list at the chosen size, and
 * ImageList_GetIcon makes an icon handle. That handle is turned into a BitmapSource and then
 * destroyed. Any failed step returns null.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows;
using System.Windows.Interop;
using System.Windows.Media.Imaging;

namespace BackStage.Utils
{
    /// <summary>
    /// The shell's icon of a file or folder, at one of the system image list sizes.
    /// </summary>
    public static class IconExtractor
    {
        /// <summary>
        /// The system image lists: 16, 32, 48 and 256 pixels.
        /// </summary>
        public enum IconSize
        {
            /// <summary>
            /// The values are the image list numbers passed straight to SHGetImageList, so they
            /// follow the shell's numbering, not size order.
            /// </summary>
            Small = 1,
            Large = 0,
            ExtraLarge = 2,
            Jumbo = 4
        }

        /// <summary>
        /// Laid out as the shell's structure; the fixed sizes 260 and 80 must stay so
        /// Marshal.SizeOf gives the size the shell expects.
        /// </summary>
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

        private const uint SHGFI_SYSICONINDEX = 0x4000;
        private const int ILD_TRANSPARENT = 0x1;

        [DllImport("shell32.dll", CharSet = CharSet.Auto)]
        private static extern IntPtr SHGetFileInfo(string pszPath, uint dwFileAttributes, ref SHFILEINFO psfi, uint cbFileInfo, uint uFlags);

        /// <summary>
        /// Imported by ordinal rather than by name.
        /// </summary>
        [DllImport("shell32.dll", EntryPoint = "#727")]
        private static extern int SHGetImageList(int iImageList, ref Guid riid, out IntPtr ppv);

        [DllImport("comctl32.dll")]
        private static extern IntPtr ImageList_GetIcon(IntPtr himl, int i, int flags);

        [DllImport("user32.dll")]
        private static extern bool DestroyIcon(IntPtr hIcon);

        /// <summary>
        /// The icon of the file or folder at path, or null when the shell has none.
        /// </summary>
        public static BitmapSource GetIcon(string path, IconSize size)
        {
            SHFILEINFO info = new SHFILEINFO();
            // Only iIcon is used afterwards; with SHGFI_SYSICONINDEX a zero return means no index
            // was found.
            if (SHGetFileInfo(path, 0, ref info, (uint)Marshal.SizeOf(info), SHGFI_SYSICONINDEX) == IntPtr.Zero)
                return null;

            Guid iidImageList = new Guid("46EB5926-582E-4017-9FDF-E8998DAA0950");
            IntPtr imageList;
            if (SHGetImageList((int)size, ref iidImageList, out imageList) != 0)
                return null;

            IntPtr hIcon = ImageList_GetIcon(imageList, info.iIcon, ILD_TRANSPARENT);
            if (hIcon == IntPtr.Zero)
                return null;
            try
            {
                // Freezing lets the bitmap be used from other threads, and the finally destroys
                // the icon handle even if the conversion throws.
                BitmapSource icon = Imaging.CreateBitmapSourceFromHIcon(hIcon, Int32Rect.Empty, BitmapSizeOptions.FromEmptyOptions());
                icon.Freeze();
                return icon;
            }
            finally
            {
                DestroyIcon(hIcon);
            }
        }
    }
}
