/*
 * Builds the Save As menu from three SaveFoldersPage options, each with its resource title and
 * pack-URI image. Any option raising FileSaved closes the backstage. The option pages are rebuilt
 * on every load, so no folder list or state carries over from an earlier visit.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Imaging;
using BackStage.Data;
using BackStage.SaveAsControls;
using RalmeVia;
using WPFLoader;

namespace BackStage
{
    /// <summary>
    /// The Save As backstage page: a menu of the save options (complete and limited part file, MEG
    /// file), each a SaveFoldersPage. A saved file closes the backstage.
    /// </summary>
    public partial class SaveAsPage : Page, IBackstagePage
    {
        public IntPtr DialogHandle { get; set; }

        public SaveAsPage()
        {
            InitializeComponent();
        }

        /// <summary>
        /// New option pages are created on every load.
        /// </summary>
        private void Page_Loaded(object sender, RoutedEventArgs e)
        {
            SaveFoldersPage saveComplete = new SaveFoldersPage(SaveFoldersPage.SaveFolderOption.SaveAsPpfComplete);
            SaveFoldersPage saveLimited = new SaveFoldersPage(SaveFoldersPage.SaveFolderOption.SaveAsPpfLimited);
            SaveFoldersPage saveMEG = new SaveFoldersPage(SaveFoldersPage.SaveFolderOption.SaveAsMEG);
            // All three pages share one handler, so a save by any option closes the page the same
            // way.
            saveComplete.FileSaved += FileSaved;
            saveLimited.FileSaved += FileSaved;
            saveMEG.FileSaved += FileSaved;

            List<ListMenuItem> items = new List<ListMenuItem>();
            // The complete and limited options share Save.png; only the MEG option has its own
            // image.
            items.Add(new ListMenuItem(Properties.Resources.SAVE_AS,
                new BitmapImage(new Uri(@"pack://application:,,,/WPFBackstage;component/Images/SaveAs/Save.png", UriKind.Absolute)), saveComplete, null));
            items.Add(new ListMenuItem(Properties.Resources.SAVE_AS_LIMITED,
                new BitmapImage(new Uri(@"pack://application:,,,/WPFBackstage;component/Images/SaveAs/Save.png", UriKind.Absolute)), saveLimited, null));
            items.Add(new ListMenuItem(Properties.Resources.SAVE_AS_MEG,
                new BitmapImage(new Uri(@"pack://application:,,,/WPFBackstage;component/Images/SaveAs/MEG.png", UriKind.Absolute)), saveMEG, null));
            SaveMenu.Items = items.ToArray();
        }

        /// <summary>
        /// CloseBackstagePage is given this page, not the option page that saved.
        /// </summary>
        private void FileSaved(object sender, EventArgs e)
        {
            BackStageConfig.CloseBackstagePage(this);
        }

        /// <summary>
        /// The page is scaled before the base template is applied.
        /// </summary>
        public override void OnApplyTemplate()
        {
            WindowsHelper.ScaleElement(this, true);
            base.OnApplyTemplate();
        }

        /// <summary>
        /// Only the menu is disabled; the page itself stays enabled.
        /// </summary>
        public void Disable()
        {
            SaveMenu.IsEnabled = false;
        }
    }
}
