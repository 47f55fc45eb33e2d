// Stand-in for MahApps.Metro's theme manager (in-house fork): a window's base colours and accent.
using System.Collections.Generic;
using System.Windows;
using System.Windows.Media;

namespace MahApps.Metro
{
    public enum Theme
    {
        BaseLight,
        BaseDark
    }

    public class Accent
    {
        public Accent(string name, Color colour)
        {
            Name = name;
            Brush = new SolidColorBrush(colour);
        }

        public string Name { get; private set; }

        public Brush Brush { get; private set; }
    }

    public static class ThemeManager
    {
        /// <summary>The accents the fork ships; "Lantario" is its own.</summary>
        public static readonly IList<Accent> DefaultAccents = new List<Accent>
        {
            new Accent("Blue", Color.FromRgb(0x11, 0x9E, 0xDA)),
            new Accent("Lantario", Color.FromRgb(0xE8, 0x6B, 0x1B)),
        };

        /// <summary>Sets the window's background and foreground from the theme, and the accent
        /// as the AccentColorBrush resource its content can refer to.</summary>
        public static void ChangeTheme(Window window, Accent accent, Theme theme)
        {
            bool dark = theme == Theme.BaseDark;
            window.Background = dark ? new SolidColorBrush(Color.FromRgb(0x25, 0x25, 0x25)) : Brushes.White;
            window.Foreground = dark ? Brushes.White : Brushes.Black;
            window.Resources[Resources.ThemeResourceKeys.AccentColorBrush] = accent.Brush;
        }
    }
}

namespace MahApps.Metro.Resources
{
    /// <summary>Keys of the theme resources ChangeTheme puts on a window (markup imports this namespace).</summary>
    public static class ThemeResourceKeys
    {
        public const string AccentColorBrush = "AccentColorBrush";
    }
}
