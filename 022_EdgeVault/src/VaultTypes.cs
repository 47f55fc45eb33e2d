using System;
using System.Collections.Generic;
using System.Security.Cryptography;
using System.Text;
using Microsoft.Win32;
using ACW = Autodesk.Connectivity.WebServices;

namespace EdgeVault
{
    /// <summary>
    /// Status of a local file against the vault. The first four are what VaultClientHelper finds on
    /// the server; the last four are what the host shows for its document (VaultClient maps them).
    /// </summary>
    public enum LocalFileStatus
    {
        NotOnServer,
        CheckedOutToCurrentUser,
        CheckedOutToAnotherUser,
        AvailableOnServer,
        NotInVault,
        CheckedOut,
        CheckedIn,
        OutOfDate
    }

    /// <summary>What a server file search is for; it decides how a local file is matched.</summary>
    public enum Operation
    {
        Checkout,
        CheckIn,
        UndoCheckout,
        Refresh,
        GetStatus
    }

    /// <summary>What the vault browser is picking a location for.</summary>
    public enum TaskMode
    {
        Add,
        Open
    }

    public class AddFileOptions
    {
        public string Comment = "";
    }

    public class CheckoutOptions
    {
        public bool Checkout = true;
        public bool GetLatest = true;
    }

    public class CheckinOptions
    {
        public string Comment = "";
        public bool KeepCheckedOut = false;
        public bool DeleteLocalCopies = false;
    }

    public class UndoCheckoutOptions
    {
        public bool DeleteLocalCopies = false;
    }

    /// <summary>
    /// One server file (or, before a file is picked, a folder and the name to give) that an operation
    /// works on. Checked says whether the user left it ticked in a dialog's list.
    /// </summary>
    public class ServerFileInfo
    {
        public ACW.File File;
        public ACW.Folder Folder;
        public string Filename = "";
        public string Path = "";
        public bool Checked = true;
        public LocalFileStatus FileStatus = LocalFileStatus.NotOnServer;

        /// <summary>Forgets the file and folder; the name chosen for a new file stays.</summary>
        public void Reset()
        {
            File = null;
            Folder = null;
            Path = "";
            Checked = true;
            FileStatus = LocalFileStatus.NotOnServer;
        }
    }

    public class ServerFileInfoArray : List<ServerFileInfo>
    {
    }

    /// <summary>
    /// The credentials of the vault connection, kept in HKCU\&lt;RegistryPath&gt; between sessions.
    /// The password is stored encrypted for the current Windows user.
    /// </summary>
    public class VaultLogin
    {
        public string Server = "";
        public string Vault = "";
        public string User = "";
        public string Password = "";
        public bool WindowsAuth = false;

        public bool IsSet()
        {
            return Server.Length > 0 && Vault.Length > 0 && (WindowsAuth || User.Length > 0);
        }

        public bool ReadFromRegistry()
        {
            if (VaultClientHelper.RegistryPath.Length == 0)
            {
                return false;
            }

            try
            {
                using (RegistryKey key = Registry.CurrentUser.OpenSubKey(VaultClientHelper.RegistryPath))
                {
                    if (key != null)
                    {
                        Server = (string)key.GetValue("Server", "");
                        Vault = (string)key.GetValue("Vault", "");
                        User = (string)key.GetValue("User", "");
                        WindowsAuth = (string)key.GetValue("WindowsAuth", "0") == "1";
                        string password = (string)key.GetValue("Password", "");
                        Password = password.Length == 0 ? "" : Encoding.UTF8.GetString(ProtectedData.Unprotect(
                            Convert.FromBase64String(password), null, DataProtectionScope.CurrentUser));
                    }
                }
            }
            catch
            {
            }

            return IsSet();
        }

        public void WriteToRegistry()
        {
            if (VaultClientHelper.RegistryPath.Length == 0)
            {
                return;
            }

            try
            {
                using (RegistryKey key = Registry.CurrentUser.CreateSubKey(VaultClientHelper.RegistryPath))
                {
                    key.SetValue("Server", Server);
                    key.SetValue("Vault", Vault);
                    key.SetValue("User", User);
                    key.SetValue("WindowsAuth", WindowsAuth ? "1" : "0");
                    key.SetValue("Password", Password.Length == 0 ? "" : Convert.ToBase64String(ProtectedData.Protect(
                        Encoding.UTF8.GetBytes(Password), null, DataProtectionScope.CurrentUser)));
                }
            }
            catch
            {
            }
        }
    }
}
