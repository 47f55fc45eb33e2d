using System;
using System.Diagnostics;
using System.Runtime.InteropServices;
using System.Windows;
using System.Windows.Interop;
using System.Windows.Media;

namespace RalmeVia
{
    /// <summary>
    /// Placement and scaling of the kit's windows and pages beside the host's own windows.
    /// </summary>
    public static class WindowsHelper
    {
        [StructLayout(LayoutKind.Sequential)]
        private struct RECT
        {
            public int Left, Top, Right, Bottom;
        }

        [DllImport("user32.dll")]
        [return: MarshalAs(UnmanagedType.Bool)]
        private static extern bool GetWindowRect(IntPtr hWnd, out RECT rect);

        [DllImport("user32.dll", EntryPoint = "SwitchToThisWindow")]
        private static extern void NativeSwitchToThisWindow(IntPtr hWnd, [MarshalAs(UnmanagedType.Bool)] bool fAltTab);

        /// <summary>
        /// Device pixels per WPF unit (96 per inch) of the primary screen.
        /// </summary>
        private static double DeviceScale
        {
            get
            {
                using (System.Drawing.Graphics g = System.Drawing.Graphics.FromHwnd(IntPtr.Zero))
                    return g.DpiX / 96.0;
            }
        }

        /// <summary>
        /// The size of the system's message font against its default of 12 units (9 points):
        /// how much larger the user has asked text to be.
        /// </summary>
        private static double TextScale
        {
            get { return SystemFonts.MessageFontSize / 12.0; }
        }

        /// <summary>
        /// Scales the element (a window's content for a window) by the system text size. With
        /// ScaleSize, a window's set size and minimum size grow by the same factor.
        /// </summary>
        public static void ScaleElement(FrameworkElement element, bool ScaleSize = false)
        {
            double scale = TextScale;
            if (element == null || Math.Abs(scale - 1.0) < 0.01) return;

            FrameworkElement target = element;
            Window window = element as Window;
            if (window != null)
            {
                target = window.Content as FrameworkElement;
                if (target == null) return;
            }
            target.LayoutTransform = new ScaleTransform(scale, scale);

            if (ScaleSize && window != null)
            {
                if (!double.IsNaN(window.Width)) window.Width *= scale;
                if (!double.IsNaN(window.Height)) window.Height *= scale;
                window.MinWidth *= scale;
                window.MinHeight *= scale;
            }
        }

        /// <summary>
        /// Centres the window over the given Win32 window. With WhenLoaded, it is centred again
        /// once it is loaded, when a window sized to its content knows its size.
        /// </summary>
        public static void CentreWindowIntoWin32Window(Window window, IntPtr hWnd, bool WhenLoaded)
        {
            RECT rect;
            if (window == null || hWnd == IntPtr.Zero || !GetWindowRect(hWnd, out rect)) return;

            window.WindowStartupLocation = WindowStartupLocation.Manual;
            Action centre = () =>
            {
                double scale = DeviceScale;
                double width = double.IsNaN(window.Width) ? window.ActualWidth : window.Width;
                double height = double.IsNaN(window.Height) ? window.ActualHeight : window.Height;
                window.Left = (rect.Left + (rect.Right - rect.Left) / 2.0) / scale - width / 2;
                window.Top = (rect.Top + (rect.Bottom - rect.Top) / 2.0) / scale - height / 2;
            };
            centre();
            if (WhenLoaded)
            {
                RoutedEventHandler onLoaded = null;
                onLoaded = (s, e) => { window.Loaded -= onLoaded; centre(); };
                window.Loaded += onLoaded;
            }
        }

        /// <summary>
        /// Brings the Win32 window to the front and activates it; AltTab as for user32's
        /// SwitchToThisWindow (restores a minimised window).
        /// </summary>
        public static void SwitchToThisWindow(IntPtr hWnd, bool AltTab)
        {
            if (hWnd != IntPtr.Zero) NativeSwitchToThisWindow(hWnd, AltTab);
        }

        /// <summary>
        /// Puts the window at the top left corner of the host's main window, inside the screen
        /// the host is on. Without a host window it stays where it is.
        /// </summary>
        public static void PutWindowAtObtavexLeft(Window window)
        {
            IntPtr host = Process.GetCurrentProcess().MainWindowHandle;
            RECT rect;
            if (window == null || host == IntPtr.Zero || host == new WindowInteropHelper(window).Handle || !GetWindowRect(host, out rect)) return;

            double scale = DeviceScale;
            System.Drawing.Rectangle area = System.Windows.Forms.Screen.FromHandle(host).WorkingArea;
            window.WindowStartupLocation = WindowStartupLocation.Manual;
            window.Left = Math.Max(rect.Left, area.Left) / scale;
            window.Top = Math.Max(rect.Top, area.Top) / scale;
        }

        /// <summary>
        /// The screen that holds the window (the primary screen before the window has a handle).
        /// </summary>
        public static System.Windows.Forms.Screen GetScreen(Window window)
        {
            IntPtr handle = new WindowInteropHelper(window).Handle;
            return handle == IntPtr.Zero ? System.Windows.Forms.Screen.PrimaryScreen : System.Windows.Forms.Screen.FromHandle(handle);
        }
    }
}
