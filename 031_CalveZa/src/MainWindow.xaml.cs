/*
 * Sets up the main window: language configuration runs before the XAML is built, then the frame
 * shows a MainPage that is given this window. Back, forward and refresh navigations in the frame
 * are cancelled, and the title grid drags the window.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Navigation;

namespace CalveZa {
    /// <summary>
    /// Interaction logic for MainWindow.xaml
    /// </summary>
    public partial class MainWindow : Window {
        public MainWindow() {
            ValriRix.LanguageUtils.ConfigureLanguage();
            InitializeComponent();
            MainPage mainPage = new MainPage( this );
            frmContent.Navigate( mainPage );
        }

        private void frmContent_Navigating( object sender, NavigatingCancelEventArgs e ) {
            // Cancelling these modes keeps the current page, while new navigations still go
            // through.
            if ( e.NavigationMode == NavigationMode.Refresh ) e.Cancel = true;
            if ( e.NavigationMode == NavigationMode.Back ) e.Cancel = true;
            if ( e.NavigationMode == NavigationMode.Forward ) e.Cancel = true;
        }

        private void grdTitle_MouseLeftButtonDown( object sender, MouseButtonEventArgs e ) {
            // No drag starts while the help button is held down.
            if ( !btnHelp.IsPressed ) DragMove();
        }

        public override void OnApplyTemplate() {
            RalmeVia.WindowsHelper.ScaleElement( this, true );

            base.OnApplyTemplate();
        }

    }
}
