/*
 * Offers recent folders and a browse button for choosing where to save, and leaves the saving
 * itself to its host. A folder click first raises AnyBrowseButtonClick, whose handler can stop the
 * built-in SaveFileDialog through its out flag. A path picked in that dialog or from btnBrowse is
 * passed on through FileToSaveSelected.
 */
using BackStage.Controls;
using BackStage.Data;
using Microsoft.Win32;
using System;
using System.Windows;
using System.Windows.Controls;
namespace BackStage
{
    /// <summary>
    /// Interaction logic for ucSaveAs.xaml
    /// </summary>
    public partial class ucSaveAs : UserControl
    {
        #region Public Properties

        public RecentFolder[] RecentFolders
        {
            get { return (RecentFolder[])GetValue(RecentFoldersProperty); }
            set
            {
                // Visibility is updated only when the value is set through this wrapper. Setting
                // the dependency property directly through SetValue or a binding leaves the
                // recent-folders grid unchanged.
                grdRecentFolders.Visibility =
                        (value == null) ? System.Windows.Visibility.Collapsed : System.Windows.Visibility.Visible;
                SetValue(RecentFoldersProperty, value);
            }
        }
        public string FileFilter
        {
            get { return (string)GetValue(FileFilterProperty); }
            set { SetValue(FileFilterProperty, value); }
        }
        public string CurrentFolder
        {
            get { return (string)GetValue(CurrentFolderProperty); }
            set { SetValue(CurrentFolderProperty, value); }
        }

        /// <summary>
        /// Starts as null, which keeps the recent-folders grid collapsed until a non-null array is
        /// set through the wrapper.
        /// </summary>
        public static readonly DependencyProperty RecentFoldersProperty = DependencyProperty.Register("RecentFolders",
            typeof(RecentFolder[]), typeof(ucSaveAs), new FrameworkPropertyMetadata(null,
                FrameworkPropertyMetadataOptions.AffectsParentMeasure |
                FrameworkPropertyMetadataOptions.AffectsRender));
        /// <summary>
        /// Defaults to an all-files filter until the host assigns one.
        /// </summary>
        public static readonly DependencyProperty FileFilterProperty = DependencyProperty.Register("FileFilter",
            typeof(string), typeof(ucSaveAs), new FrameworkPropertyMetadata(@"All Files (*.*)|*.*",
                FrameworkPropertyMetadataOptions.AffectsParentMeasure |
                FrameworkPropertyMetadataOptions.AffectsRender));
        public static readonly DependencyProperty CurrentFolderProperty = DependencyProperty.Register("CurrentFolder",
            typeof(string), typeof(ucSaveAs), new FrameworkPropertyMetadata("",
                FrameworkPropertyMetadataOptions.AffectsParentMeasure |
                FrameworkPropertyMetadataOptions.AffectsRender));
        #endregion Public Properties
        #region Public Delegates
        /// <summary>
        /// Handlers set OpenDialog to false to stop the control from showing its own save dialog.
        /// </summary>
        public delegate void AnyBrowseButtonClickDelegate(string SelectedFolder, out bool OpenDialog);
        public delegate void FileToSaveSelectedDelegate(string FilePathToSave);
        #endregion Public Delegates

        public event AnyBrowseButtonClickDelegate AnyBrowseButtonClick;
        public event FileToSaveSelectedDelegate FileToSaveSelected;

        public ucSaveAs()
        {
            InitializeComponent();
        }

        private void FolderButton_Click(object sender, RoutedEventArgs e)
        {
            // Defaults to true so the dialog opens when no handler is attached; with several
            // handlers, the value written by the last one wins.
            bool OpenDialog = true;
            if (AnyBrowseButtonClick != null)
            {
                AnyBrowseButtonClick((sender as FolderButton).FolderPath, out OpenDialog);
            }
            if (!OpenDialog) return;
            
            SaveFileDialog fSave = new SaveFileDialog()
            {
                InitialDirectory = (sender as FolderButton).FolderPath,
                Filter = this.FileFilter
            };
            // A cancelled dialog raises no event.
            if (fSave.ShowDialog() == true)
            {
                if (FileToSaveSelected != null)
                {
                    FileToSaveSelected(fSave.FileName);
                }
            }
        }

        /// <summary>
        /// Forwards btnBrowse.SelectedPath unchanged; no dialog is shown here.
        /// </summary>
        private void btnBrowse_FileSelected(object sender, EventArgs e)
        {
            if (FileToSaveSelected != null)
            {
                FileToSaveSelected(btnBrowse.SelectedPath);
            }
        }

        /// <summary>
        /// Passes an empty folder, which SaveFoldersPage's handler treats as having no location to
        /// store, and hands the resulting OpenDialog flag back to the caller.
        /// </summary>
        private void btnBrowse_Click(out bool OpenDialog)
        {
            OpenDialog = true;
            if (AnyBrowseButtonClick != null)
            {
                AnyBrowseButtonClick("", out OpenDialog);
            }
        }
    }
}
