/*
 * Content control whose look comes from a theme style keyed to its own type, which the static
 * constructor sets.
 */
using System.Windows.Controls;
using System.Windows;

namespace RalmeVia
{
    public class MetroLoadingGrid : ContentControl
    {
        static MetroLoadingGrid()
        {
            DefaultStyleKeyProperty.OverrideMetadata(typeof(MetroLoadingGrid),
                new FrameworkPropertyMetadata(typeof(MetroLoadingGrid)));
        }
    }
}
