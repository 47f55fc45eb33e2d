/*
 * Gives a borderless window a custom title bar: the title area drags the window, and the close and
 * minimize buttons are drawn by hand. Pressing a button inverts its vertical gradient and sets a
 * flag. Releasing it acts only while that flag is still set. Leaving the button clears the flag
 * and restores the gradient, so a press that is dragged off the button and released does nothing.
 */
using MahApps.Metro.Controls.Dialogs;
using System.Timers;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;

namespace ToolkitManager
{
    /// <summary>
    /// Interaction logic for MainWindow.xaml
    /// </summary>
    public partial class MainWindow : Window
    {
        /// <summary>
        /// Set by a left press on btnClose and cleared on release or mouse leave. It lets a release
        /// close the window only when the press began on this button.
        /// </summary>
        bool ClosePressed = false;
        bool MinimizePressed = false;

        public MainWindow()
        {
            InitializeComponent();
        }

        private void grdTitle_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            // A press that lands on any title-bar button must not start a window drag, or the
            // button's release handling would be bypassed.
            if (ClosePressed == false && MinimizePressed == false && this.btnHelp.IsPressed == false)
            {
                this.DragMove();
            }
        }

        private void btnClose_MouseLeave(object sender, MouseEventArgs e)
        {
            if (ClosePressed == true)
            {
                // Rebuilds the brush with the same gradient stops, running bottom (0.5,1) to top
                // (0.5,0), which is the unpressed look.
                btnClose.Background =
                    new LinearGradientBrush(((LinearGradientBrush)btnClose.Background).GradientStops, new System.Windows.Point(.5, 1), new System.Windows.Point(.5, 0));
                ClosePressed = false;
            }
        }

        private void btnClose_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            // The pressed look swaps the endpoints so the same stops run top to bottom, inverting
            // the shading.
            btnClose.Background =
                new LinearGradientBrush(((LinearGradientBrush)btnClose.Background).GradientStops, new System.Windows.Point(.5, 0), new System.Windows.Point(.5, 1));
            ClosePressed = true;
        }

        private void btnClose_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            if (ClosePressed == true)
            {
                btnClose.Background =
                    new LinearGradientBrush(((LinearGradientBrush)btnClose.Background).GradientStops, new System.Windows.Point(.5, 1), new System.Windows.Point(.5, 0));
                ClosePressed = false;
                // The brush and flag are reset before closing.
                this.Close();
            }
        }

        private void btnMinimize_MouseLeave(object sender, MouseEventArgs e)
        {
            if (MinimizePressed == true)
            {
                btnMinimize.Background =
                    new LinearGradientBrush(((LinearGradientBrush)btnMinimize.Background).GradientStops, new System.Windows.Point(.5, 1), new System.Windows.Point(.5, 0));
                MinimizePressed = false;
            }
        }

        private void btnMinimize_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            btnMinimize.Background =
                new LinearGradientBrush(((LinearGradientBrush)btnMinimize.Background).GradientStops, new System.Windows.Point(.5, 0), new System.Windows.Point(.5, 1));
            MinimizePressed = true;
        }

        private void btnMinimize_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            if (MinimizePressed == true)
            {
                btnMinimize.Background =
                    new LinearGradientBrush(((LinearGradientBrush)btnMinimize.Background).GradientStops, new System.Windows.Point(.5, 1), new System.Windows.Point(.5, 0));
                MinimizePressed = false;
                // Same press, leave and release rules as the close button, but it minimizes
                // instead.
                WindowState = System.Windows.WindowState.Minimized;
            }
        }
    }
}
