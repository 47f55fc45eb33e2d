/*
 * Base page that offers a half-transparent black loading overlay, built once in the constructor
 * and attached to the page's root Grid only when first shown. ShowLoadingWindow adds the overlay
 * the first time and makes it visible. HideLoadingWindow only collapses it, so it stays in the
 * tree for reuse.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

namespace ToolkitManager
{
    public abstract class DatagridPage : Page
    {
        private Grid grdLoading;

        public DatagridPage()
        {
            grdLoading = new Grid();
            grdLoading.Background = new SolidColorBrush(Colors.Black);
            grdLoading.Opacity = 0.5;
            grdLoading.Visibility = Visibility.Collapsed;

            var textLoading = new TextBlock();
            textLoading.Foreground = new SolidColorBrush(Colors.White);
            textLoading.FontWeight = FontWeights.SemiBold;
            textLoading.FontSize = 12;
            textLoading.VerticalAlignment = VerticalAlignment.Center;
            textLoading.HorizontalAlignment = HorizontalAlignment.Center;

            grdLoading.Children.Add(textLoading);
        }

        public void ShowLoadingWindow()
        {
            // The Contains check keeps repeated calls from adding the overlay twice; if Content is
            // not a Grid, the overlay is never attached and only its visibility changes.
            if (Content is Grid && !((Grid)Content).Children.Contains(grdLoading))
            {
                ((Grid)Content).Children.Add(grdLoading);
            }

            grdLoading.Visibility = Visibility.Visible;
        }

        public void HideLoadingWindow()
        {
            grdLoading.Visibility = Visibility.Collapsed;
        }
    }
}
