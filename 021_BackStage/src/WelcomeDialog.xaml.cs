using System;
using System.Windows;

namespace BackStage
{
    /// <summary>
    /// The welcome window the host shows at start-up (WPFLoader ShowDialog "WelcomeDialog"): the
    /// ucWelcome strip of new part tiles, recent files and folders, and the welcome page beside it.
    /// </summary>
    public partial class WelcomeDialog : Window
    {
        public WelcomeDialog()
        {
            InitializeComponent();

            // The pages scroll inside the control's template, so they become its content.
            ((System.Windows.Controls.Grid)Content).Children.Remove(pnlPages);
            welcome.Content = pnlPages;

            // ucWelcome finds its controls in these panels when its template is applied.
            welcome.StartPanel = grdStart;
            welcome.NewSessionPanel = grdNewSession;
            welcome.HTMLPanel = grdHTML;
            welcome.MRUFilesPanel = grdMRUFiles;
            welcome.MRUFoldersPanel = grdMRUFolders;

            chkDoNotShow.IsChecked = !BackStageConfig.DisplayWelcomeDialog;
        }

        private void Window_Closed(object sender, EventArgs e)
        {
            BackStageConfig.DisplayWelcomeDialog = chkDoNotShow.IsChecked != true;
        }
    }
}
