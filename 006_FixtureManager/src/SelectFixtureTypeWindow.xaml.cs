/*
 * A modal picker that shows fixture images in a carousel and returns the chosen index to the
 * caller. ShowSelectFixtureTypeWindow seeds SelectedFixtureType with a preselection and blocks on
 * ShowDialog. Carousel_Loaded reads that seed to position the carousel and then resets it. The OK,
 * double-click and Enter paths store the carousel's index, while the close and Escape paths store
 * -1. The static method returns that value once the window closes.
 */
using FluidKit.Showcase.ElementFlow;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

using FixtureManager.Properties;

namespace FixtureManager
{
    /// <summary>
    /// Interaction logic for SelectFixtureTypeWindow.xaml
    /// </summary>
    public partial class SelectFixtureTypeWindow : Window
    {
        /// <summary>
        /// Holds the preselection going in and the result coming out; -1 means no choice.
        /// </summary>
        private int SelectedFixtureType = -1;

        public SelectFixtureTypeWindow(Window owner)
        {
            InitializeComponent();
            Owner = owner;
        }

        public static int ShowSelectFixtureTypeWindow(Window owner, int SelectedFixtureType = -1)
        {
            SelectFixtureTypeWindow iWindow = new SelectFixtureTypeWindow(owner);
            // The carousel opens on the caller's preselection, or on index 2, the third image
            // added in Carousel_Loaded, when none is given.
            iWindow.SelectedFixtureType = SelectedFixtureType >= 0 ? SelectedFixtureType : 2;
            // Showing the window raises the carousel's Loaded handler, which reads the
            // preselection, so the assignment above must come first.
            iWindow.ShowDialog();
            // ShowDialog blocks until the window closes, so this returns the index stored by the
            // handler that closed it, or -1 if the window closed another way.
            return iWindow.SelectedFixtureType;
        }

        private void btnClose_MouseEnter(object sender, MouseEventArgs e)
        {
            btnClose.Fill = SystemColors.ControlDarkDarkBrush;
        }

        private void btnClose_MouseLeave(object sender, MouseEventArgs e)
        {
            btnClose.Fill = SystemColors.ControlDarkBrush;
        }

        private void btnClose_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
        }

        private void btnClose_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            // The cancel path returns -1 even if the user moved the carousel.
            SelectedFixtureType = -1;
            Close();
        }

        private void imbOK_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            // Indices follow the Add order in Carousel_Loaded: 0 ChuckJaws, 1 ChuckCollet, 2
            // Vice2Jaws, 3 Custom.
            SelectedFixtureType = Carousel.SelectedImageIndex;
            this.Close();
        }

        private void Carousel_DoubleClick()
        {
            // A double-click confirms exactly as the OK image does.
            SelectedFixtureType = Carousel.SelectedImageIndex;
            this.Close();
        }

        private void Carousel_Loaded(object sender, RoutedEventArgs e)
        {
            // The order of the Add calls below fixes which index each image returns.
            FluidKit.Showcase.ElementFlow.StringCollection strCol = new FluidKit.Showcase.ElementFlow.StringCollection();

            strCol.Add(
                "/FixtureManager;component/FixtureImages/ChuckJaws.png");
            strCol.Add(
                "/FixtureManager;component/FixtureImages/ChuckCollet.png");
            strCol.Add(
                "/FixtureManager;component/FixtureImages/Vice2Jaws.png");
            strCol.Add(
                "/FixtureManager;component/FixtureImages/Custom.png");

            Carousel.LoadControl(strCol);
            Carousel.SelectedImageIndex = 0;
            // With the default preselection of 2, the carousel opens on Vice2Jaws.
            Carousel.SelectedImageIndex = SelectedFixtureType;
            // Nothing is chosen until a handler stores a selection.
            SelectedFixtureType = -1;
        }

        #region Keyboard shortcut

        private void Window_KeyDown(object sender, KeyEventArgs e)
        {
            switch (e.Key)
            {
                case Key.Enter:
                    // Enter and Escape reuse the mouse handlers, which never read their arguments,
                    // so passing nulls is harmless.
                    imbOK_MouseLeftButtonUp(null, null);
                    break;
                case Key.Escape:
                    btnClose_MouseLeftButtonUp(null, null);
                    break;
                case Key.Left:
                    // The arrow keys only move the carousel and leave the window open; other keys
                    // are ignored.
                    Carousel.MoveLeft();
                    break;
                case Key.Right:
                    Carousel.MoveRight();
                    break;
            }
        }
        #endregion
    }
}
