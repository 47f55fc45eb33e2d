/*
 * Builds two tile groups for vault operations, one for connection commands and one for file
 * commands, by pairing resource labels with fixed command identifiers. Clicking a tile closes the
 * backstage page. Disable turns both groups off.
 */
using BackStage.Data;
using BackStage.Properties;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using RalmeVia;
using WPFLoader;

namespace BackStage
{
    /// <summary>
    /// Lógica de interacción para VaultPage.xaml
    /// </summary>
    public partial class VaultPage : Page, IBackstagePage
    {
        /// <summary>
        /// These consecutive identifiers are each tied to one command built in Page_Loaded.
        /// </summary>
        private const int ID_ADD_TO_VAULT = 51918;
        private const int ID_OPEN_FROM_VAULT = 51919;
        private const int ID_CHECKIN_VAULT = 51920;
        private const int ID_CHECKOUT_VAULT = 51921;
        private const int ID_UNDO_CHECKOUT_VAULT = 51922;
        private const int ID_LOGIN_VAULT = 51923;
        private const int ID_LOGOUT_VAULT = 51924;
        private const int ID_GO_TO_VAULT = 51925;
        private const int ID_REFRESH_FROM_VAULT = 51926;

        public VaultPage()
        {
            InitializeComponent();
        }

        #region Events
        private void Page_Loaded(object sender, RoutedEventArgs e)
        {
            // One list is reused for both groups. ToArray takes a copy before Clear, so clearing
            // the list does not empty the first group's array.
            List<ECCommand> commandList = new List<ECCommand>();
            commandList.Add(new ECCommand(Properties.Resources.VAULT_GO_TO, "", ID_GO_TO_VAULT, null, true));
            commandList.Add(new ECCommand(Properties.Resources.VAULT_LOG_IN, "", ID_LOGIN_VAULT, null, true));
            commandList.Add(new ECCommand(Properties.Resources.VAULT_LOG_OUT, "", ID_LOGOUT_VAULT, null, true));

            // The connection group gets go to, log in and log out. Its last argument is 1, while
            // the file group passes 2.
            ConnectionPanorama.ItemsSource = PanoramaData.GetObtavexCommandGroup(Properties.Resources.VAULT_CONNECTION, commandList.ToArray(), 1);
            commandList.Clear();

            // The file-management group has six commands: add, open, check in, check out, undo
            // check out and refresh.
            commandList.Add(new ECCommand(Properties.Resources.VAULT_ADD_FILE, "", ID_ADD_TO_VAULT, null, true));
            commandList.Add(new ECCommand(Properties.Resources.VAULT_OPEN_FROM, "", ID_OPEN_FROM_VAULT, null, true));
            commandList.Add(new ECCommand(Properties.Resources.VAULT_CHECK_IN, "", ID_CHECKIN_VAULT, null, true));
            commandList.Add(new ECCommand(Properties.Resources.VAULT_CHECK_OUT, "", ID_CHECKOUT_VAULT, null, true));
            commandList.Add(new ECCommand(Properties.Resources.VAULT_UNDO_CHECK_OUT, "", ID_UNDO_CHECKOUT_VAULT, null, true));
            commandList.Add(new ECCommand(Properties.Resources.VAULT_REFRESH, "", ID_REFRESH_FROM_VAULT, null, true));

            FileManagementPanorama.ItemsSource = PanoramaData.GetObtavexCommandGroup(Properties.Resources.VAULT_FILE_MANAGEMENT, commandList.ToArray(), 2);
        }

        /// <summary>
        /// Any tile click closes the backstage page.
        /// </summary>
        private void Panorama_PreviewTileClicked()
        {
            BackStageConfig.CloseBackstagePage(this);
        }

        public override void OnApplyTemplate()
        {
            WindowsHelper.ScaleElement(this, true);

            base.OnApplyTemplate();
        }
        #endregion

        #region IBackStagePage
        public System.IntPtr DialogHandle
        {
            get;
            set;
        }

        /// <summary>
        /// Both panoramas are turned off, and nothing on this page turns them back on.
        /// </summary>
        public void Disable()
        {
            ConnectionPanorama.IsEnabled = false;
            FileManagementPanorama.IsEnabled = false;
        }
        #endregion
    }
}
