/*
 * Saves to a MEG file or a .ppf file in complete or limited form, as chosen by SaveFolderOption.
 * The constructor sets the title, image and help context for the chosen option. It also presets
 * the embedded ucSaveAs control's folder from the part's file path and sets its dialog filter. The
 * control's events then pass a picked path to SaveFile, which raises FileSaved and calls the
 * matching DALNETRA save method.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using BackStage.Controls;
using BackStage.Data;
using ValriRix;
using PDINet;
using System.IO;
using System.Windows.Media.Imaging;

namespace BackStage.SaveAsControls
{
    /// <summary>
    /// Interaction logic for SaveFoldersPage.xaml
    /// </summary>
    public partial class SaveFoldersPage : Page
    {
        #region Public Enums

        /// <summary>
        /// The constructor sets no title, image or help context for SaveAsPpfLimited.
        /// </summary>
        public enum SaveFolderOption
        {
            //Open the file dialog
            SaveAsPpfComplete,
            SaveAsPpfLimited,
            //Show groove check boxes
            SaveAsMEG
        }
        #endregion Public Enums

        #region Public Events
        public event EventHandler FileSaved;
        #endregion Public Events

        #region Public Properties
        public SaveFolderOption Option { get; set; }
        #endregion Public Properties
        public SaveFoldersPage(SaveFolderOption Option)
        {
            try
            {
                this.InitializeComponent();
            }
            catch (Exception)
            {
                this.InitializeComponent();
            }
            this.Option = Option;
            if (Option == SaveFolderOption.SaveAsMEG)
            {
                // The PAMS command handle is opened only to read the value that presets and shows
                // the save-all check box. It is freed once that value is read and must not be used
                // afterwards.
                int PamsHandle = PDI.Init_PAMS_Command_SW(0, 19, 111);

                string strBoolean = "";
                saveAs.checkSaveAll.IsChecked = PDI.Get_Mod_Value(PamsHandle, 100, ref strBoolean);
                saveAs.checkSaveAll.Visibility = Visibility.Visible;
                DALNETRA.EdgeKrnlInterop.FreePAMSCommand(PamsHandle);

                PART_Title.Text = BackStage.Properties.Resources.SAVE_AS_MEG;
                PART_TitleImage.Source =
                       new BitmapImage(new Uri("pack://application:,,,/WPFBackstage;component/Images/SaveAs/MEG.png"));

               btnHelp.HelpContext = 596u;
               
            }
            if (Option == SaveFolderOption.SaveAsPpfComplete)
            {
                PART_Title.Text = BackStage.Properties.Resources.SAVE_AS;
                PART_TitleImage.Source =
                       new BitmapImage(new Uri("pack://application:,,,/WPFBackstage;component/Images/SaveAs/Save.png"));

                btnHelp.HelpContext = 683u;

            }
            SetCurrentFolder();
            // GetSaveDialogFilter reads Option, so this call must stay after Option is assigned.
            this.saveAs.FileFilter = GetSaveDialogFilter();
        }

        private void Page_Loaded(object sender, RoutedEventArgs e)
        {
            // Recent folders are reloaded each time the page raises Loaded, not only once at
            // construction.
            this.saveAs.RecentFolders = RecentFolder.GetRecentFolderItems(ValriRix.Application.eSave_As);
        }

        /// <summary>
        /// Opens the save dialog at the clicked folder and saves directly through SaveFile,
        /// bypassing the ucSaveAs events.
        /// </summary>
        private void FolderButton_Click(object sender, RoutedEventArgs e)
        {
            Microsoft.Win32.SaveFileDialog fSave = new Microsoft.Win32.SaveFileDialog()
            {
                InitialDirectory = (sender as FolderButton).FolderPath,
                Filter = GetSaveDialogFilter()
            };
            if (fSave.ShowDialog() == true)
            {
                this.SaveFile(fSave.FileName);
            }
        }

        /// <summary>
        /// Uses the folder of the part's file name when the part info call succeeds and both the
        /// name and its directory are non-blank. Otherwise the folder is cleared; for example, a
        /// bare name like part.ppf has no directory and yields an empty folder.
        /// </summary>
        private void SetCurrentFolder()
        {
            #region Part File Name
            string PartFileName;
            if (PDI.Get_Part_Info(Part_Information.PART_NAME, out PartFileName) &&
                !string.IsNullOrWhiteSpace(PartFileName) &&
                !string.IsNullOrWhiteSpace(Path.GetDirectoryName(PartFileName)))
            {
                this.saveAs.CurrentFolder = Path.GetDirectoryName(PartFileName);
            }
            else
            {
                this.saveAs.CurrentFolder = "";
            }
            #endregion Part File Name
        }
        private string GetSaveDialogFilter()
        {
            // Both .ppf options share one filter; only SaveAsMEG uses the .meg filter.
            if (Option == SaveFolderOption.SaveAsMEG)
                return "MEG File|*.meg";
            return "Obtavex File|*.ppf";
        }

        private void SaveFile(string fileName)
        {
            // FileSaved is raised before the file is written, so listeners run even if the save
            // then fails.
            if (FileSaved != null)
            {
                FileSaved(this, null);
            }
            if (Option == SaveFolderOption.SaveAsMEG)
            {
                DALNETRA.Methods.SaveMEGFile(fileName, this.saveAs.checkSaveAll.IsChecked.Value);
            }
            // The limited form passes true and the complete form passes false as SaveObtavexFile's
            // second argument.
            if (Option == SaveFolderOption.SaveAsPpfLimited)
            {
                DALNETRA.Methods.SaveObtavexFile(fileName, true);
            }
            if (Option == SaveFolderOption.SaveAsPpfComplete)
            {
                DALNETRA.Methods.SaveObtavexFile(fileName, false);
            }
        }
        #region Save As Events
        private void saveAs_FileToSaveSelected(string FilePathToSave)
        {
            SaveFile(FilePathToSave);
            
        }

        /// <summary>
        /// Handles ucSaveAs.AnyBrowseButtonClick. A non-blank folder gets a trailing backslash (for
        /// example C:\Parts becomes C:\Parts\) and is stored as the ppf open/save location,
        /// whatever the Option.
        /// </summary>
        private void saveAs_AnyBrowseButtonClick(string SelectedFolder, out bool OpenDialog)
        {
            OpenDialog = true;
            if (!string.IsNullOrWhiteSpace(SelectedFolder))
            {
                if (!SelectedFolder.EndsWith("\\"))
                {
                    SelectedFolder = SelectedFolder + "\\";
                }
                DALNETRA.EdgeKrnlInterop.SetOpenSaveLocation("ppf", SelectedFolder);
            }
                // For a complete .ppf save the control's own dialog is suppressed. The command
                // runs instead and FileSaved is raised, without SaveFile being called.
                if (Option == SaveFolderOption.SaveAsPpfComplete)
                {
                    IntfaceInterop.ExecuteCommand(57604u);
                    OpenDialog = false;
                    if (FileSaved != null)
                    {
                        FileSaved(this, null);
                    }
                }
                
        }
        #endregion Save As Events
    }
}
