using System;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;

namespace EdgeVault
{
    /// <summary>
    /// What the host calls: each command opens its dialog and then runs through one
    /// VaultClientHelper. Server and file errors are shown to the user and give false.
    /// </summary>
    public class VaultClient
    {
        private VaultClientHelper m_helper = new VaultClientHelper();

        public void SetRegistryPath(string path)
        {
            m_helper.SetRegistryPath(path);
        }

        public void SetHelpFilepath(string path)
        {
            HelpInfo.HelpFilepath = path;
        }

        /// <summary>Connects silently with the login in memory or, failing that, the saved one.</summary>
        public bool Reconnect()
        {
            return m_helper.Reconnect();
        }

        /// <summary>
        /// Asks for the login and connects with it. Cancelling leaves the connection as it was.
        /// </summary>
        public bool LoginDialog()
        {
            VaultLogin login = VaultClientHelper.Login;
            if (!login.IsSet())
            {
                login.ReadFromRegistry();
            }

            using (VaultLoginDialog dialog = new VaultLoginDialog(login))
            {
                if (dialog.ShowDialog() != DialogResult.OK)
                {
                    return m_helper.CheckConnection();
                }
            }

            return m_helper.Connect(false);
        }

        /// <summary>
        /// Opens the vault's working folder. The Explorer client's own window cannot be reached
        /// from here.
        /// </summary>
        public void LaunchVaultExplorer()
        {
            try
            {
                Process.Start(m_helper.GetDefaultWorkingFolder());
            }
            catch (Exception)
            {
                MessageBox.Show(EdgeVault.Properties.Resources.CannotLocateExplorer);
            }
        }

        /// <summary>Adds the file to the vault folder, and under the name, that the user picks.</summary>
        public bool AddFile(string filepath)
        {
            ServerFileInfo fileInfo = new ServerFileInfo();
            fileInfo.Filename = Path.GetFileName(filepath);

            using (AddFileDialog dialog = new AddFileDialog(m_helper, fileInfo))
            {
                return dialog.ShowDialog() == DialogResult.OK
                    && Run(() => m_helper.AddFile(filepath, fileInfo, dialog.Options));
            }
        }

        /// <summary>
        /// Downloads the file the user picks into its working folder, checked out if asked, and
        /// returns its local path; "" when nothing was opened.
        /// </summary>
        public string OpenFile()
        {
            ServerFileInfo fileInfo = new ServerFileInfo();
            string filepath = "";

            using (OpenFromVaultDialog dialog = new OpenFromVaultDialog(m_helper, fileInfo))
            {
                if (dialog.ShowDialog() == DialogResult.OK
                    && Run(() => m_helper.OpenFile(ref filepath, fileInfo, dialog.Options)))
                {
                    return filepath;
                }
            }

            return "";
        }

        public bool CheckoutFile(string filepath)
        {
            ServerFileInfoArray fileInfoArray = FindFiles(filepath, Operation.Checkout);
            if (fileInfoArray == null)
            {
                return false;
            }

            using (CheckoutDialog dialog = new CheckoutDialog(m_helper, fileInfoArray))
            {
                bool reload = false;
                return dialog.ShowDialog() == DialogResult.OK
                    && Run(() => m_helper.CheckoutFile(filepath, fileInfoArray, dialog.Options, ref reload));
            }
        }

        public bool CheckinFile(string filepath)
        {
            ServerFileInfoArray fileInfoArray = FindFiles(filepath, Operation.CheckIn);
            if (fileInfoArray == null)
            {
                return false;
            }

            using (CheckinDialog dialog = new CheckinDialog(m_helper, fileInfoArray))
            {
                return dialog.ShowDialog() == DialogResult.OK
                    && Run(() => m_helper.CheckinFile(filepath, fileInfoArray, dialog.Options));
            }
        }

        public bool UndoCheckout(string filepath)
        {
            ServerFileInfoArray fileInfoArray = FindFiles(filepath, Operation.UndoCheckout);
            if (fileInfoArray == null)
            {
                return false;
            }

            using (UndoCheckoutDialog dialog = new UndoCheckoutDialog(m_helper, fileInfoArray))
            {
                return dialog.ShowDialog() == DialogResult.OK
                    && Run(() =>
                    {
                        m_helper.UndoCheckout(filepath, fileInfoArray, dialog.Options);
                        return true;
                    });
            }
        }

        public bool RefreshFromVault(string filepath)
        {
            return Run(() => m_helper.RefreshFromVault(filepath));
        }

        /// <summary>
        /// The host's view of the file: checked out to this user, else checked in, or out of date
        /// when the server holds a newer version than the local copy. Errors give NotInVault.
        /// </summary>
        public LocalFileStatus GetLocalFileStatus(string filepath)
        {
            try
            {
                LocalFileStatus status = m_helper.GetLocalFileStatus(filepath);
                if (status == LocalFileStatus.NotOnServer)
                {
                    return LocalFileStatus.NotInVault;
                }
                if (status == LocalFileStatus.CheckedOutToCurrentUser)
                {
                    return LocalFileStatus.CheckedOut;
                }

                ServerFileInfo fileInfo;
                if (m_helper.FindSingleFileOnServer(filepath, Operation.Refresh, out fileInfo)
                    && m_helper.VersionCompareLocalToServer(filepath, fileInfo) == VaultClientHelper.VersionStatus.ServerMoreRecent)
                {
                    return LocalFileStatus.OutOfDate;
                }
                return LocalFileStatus.CheckedIn;
            }
            catch (Exception)
            {
                return LocalFileStatus.NotInVault;
            }
        }

        /// <summary>Saves the login for the next session.</summary>
        public void Exit()
        {
            m_helper.Exit();
        }

        /// <summary>The server files that match the local file for this operation, or null (with a message) when none do.</summary>
        private ServerFileInfoArray FindFiles(string filepath, Operation operation)
        {
            ServerFileInfoArray fileInfoArray = new ServerFileInfoArray();
            bool found;
            try
            {
                found = m_helper.FindFileOnServer(filepath, operation, fileInfoArray);
            }
            catch (Exception ex)
            {
                VaultErrorHandler.Process(ex);
                return null;
            }

            if (found)
            {
                return fileInfoArray;
            }

            MessageBox.Show(EdgeVault.Properties.Resources.CannotLocateFileOnServer);
            return null;
        }

        private static bool Run(Func<bool> job)
        {
            try
            {
                return job();
            }
            catch (Exception ex)
            {
                VaultErrorHandler.Process(ex);
                return false;
            }
        }
    }

    /// <summary>Holds the one VaultClient the host works with.</summary>
    public static class VaultClientFactory
    {
        private static VaultClient s_client;

        public static VaultClient GetClient()
        {
            if (s_client == null)
            {
                s_client = new VaultClient();
            }
            return s_client;
        }

        /// <summary>Logs out: the login is saved and the next GetClient starts a new client.</summary>
        public static void FreeClient()
        {
            if (s_client != null)
            {
                s_client.Exit();
                s_client = null;
            }
        }
    }
}
