/*
 * Drives VaultClient's login, add, check-out, check-in, undo-checkout, open and refresh calls
 * against a vault folder prepared on disk, with its dialogs answered automatically. The
 * constructor builds vault Main with one account, a working file and a registry entry that maps
 * localhost^Main to the working folder, then clears the shared login and starts a WinForms timer.
 * Before each client call that shows a dialog, a test calls Answer to name the dialog it expects.
 * Watch runs on timer ticks inside the modal loop: it fills that dialog and clicks OK, and closes
 * and records any other window in m_unexpected, which Dispose asserts is null.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using VaultServer = Autodesk.Connectivity.WebServices.VaultServer;
using EdgeVault;
using Microsoft.Win32;
using Xunit;

// The host's VAPI_* calls through VaultClientFactory/VaultClient against the local Vault server
// stand-in: vault "Main" with one account, and a working folder saved for localhost^Main.
public class VaultClientTests : IDisposable
{
    /// <summary>
    /// The server and working folders both sit under one GUID folder, so Dispose removes them
    /// together.
    /// </summary>
    readonly string m_root = Path.Combine(Path.GetTempPath(), "EdgeVaultTests", Guid.NewGuid().ToString("N"));
    /// <summary>
    /// A unique key under HKCU keeps this run's working-folder mapping apart from others.
    /// </summary>
    readonly string m_registryKey = @"Software\EdgeVaultTests\" + Guid.NewGuid().ToString("N");
    readonly string m_file;
    readonly VaultClient m_client;
    /// <summary>
    /// A WinForms timer ticks only while a message loop runs, such as a modal dialog's, which is
    /// when Watch is needed.
    /// </summary>
    readonly Timer m_watcher = new Timer { Interval = 50 };

    public VaultClientTests()
    {
        VaultServer.Folder = Path.Combine(m_root, "server");
        // The $ folder is where ServerCopy later finds uploaded files.
        Directory.CreateDirectory(Path.Combine(VaultServer.Folder, "Main", "$"));
        // The only account; LogIn and the login dialog test enter this user and password.
        File.WriteAllText(Path.Combine(VaultServer.Folder, "Main", "users.txt"), "designer\tsecret\n");

        string workingFolder = Path.Combine(m_root, "work");
        Directory.CreateDirectory(workingFolder);
        m_file = Path.Combine(workingFolder, "part.nc");
        File.WriteAllText(m_file, "G0 X0 Y0\n");
        using (RegistryKey key = Registry.CurrentUser.CreateSubKey(m_registryKey + @"\EdgeVault\WorkingFolders"))
        {
            // Registers the working folder for server localhost and vault Main, the pair LogIn
            // connects to.
            key.SetValue("localhost^Main", workingFolder);
        }

        VaultLogin login = VaultClientHelper.Login;
        // VaultClientHelper.Login is shared between tests, so the values from earlier tests are
        // cleared before the client is created.
        login.Server = login.Vault = login.User = login.Password = "";
        m_client = VaultClientFactory.GetClient();
        // Points the client at the key that holds the working-folder mapping written above.
        m_client.SetRegistryPath(m_registryKey);
        m_watcher.Tick += Watch;
        m_watcher.Start();
    }

    public void Dispose()
    {
        m_watcher.Dispose();
        // Freed before the key is deleted, since logging out saves the login into the registry, as
        // the login test shows.
        VaultClientFactory.FreeClient();
        Registry.CurrentUser.DeleteSubKeyTree(m_registryKey, false);
        foreach (string path in Directory.GetFiles(m_root, "*", SearchOption.AllDirectories))
        {
            // Checked-in and downloaded copies are read-only, so their attributes are cleared to
            // let the recursive delete succeed.
            File.SetAttributes(path, FileAttributes.Normal);
        }
        Directory.Delete(m_root, true);
        // Fails any test during which an unexpected window appeared and was not cleared.
        Assert.Null(m_unexpected);
    }

    Type m_dialogType;
    Action<Form> m_fill;
    string m_unexpected;

    /// <summary>Answers the next dialog of type T: fill sets it up, then its OK button is clicked.</summary>
    void Answer<T>(Action<T> fill = null) where T : Form
    {
        // Watch clears this once the dialog is answered, so a second dialog of the same type
        // counts as unexpected.
        m_dialogType = typeof(T);
        m_fill = form => fill?.Invoke((T)form);
    }

    /// <summary>
    /// Runs in each modal loop: answers the expected dialog, and closes anything else that comes up
    /// (a message box would otherwise hang the test), noting it for the test to fail.
    /// </summary>
    void Watch(object sender, EventArgs e)
    {
        // ToArray copies the list first because closing a form changes Application.OpenForms;
        // forms that already have a DialogResult are closing and are skipped.
        foreach (Form form in Application.OpenForms.Cast<Form>().Where(f => f.Visible && f.DialogResult == DialogResult.None).ToArray())
        {
            if (form.GetType() == m_dialogType)
            {
                m_dialogType = null;
                m_fill(form);
                ((Button)form.Controls.Find("buttonOK", true)[0]).PerformClick();
            }
            else
            {
                // Records the title and the control texts, so the failing assertion shows what
                // appeared.
                m_unexpected = form.Text + ": " + string.Join(" ", form.Controls.Cast<Control>().Select(c => c.Text));
                form.Close();
            }
        }
    }

    static void Enter(Form form, string name, string text)
    {
        // Searches child controls recursively, so fields inside containers are found; an unknown
        // name throws on the empty array.
        form.Controls.Find(name, true)[0].Text = text;
    }

    void LogIn()
    {
        VaultLogin login = VaultClientHelper.Login;
        login.Server = "localhost";
        login.Vault = "Main";
        login.User = "designer";
        login.Password = "secret";
        // Reconnect uses the Login values without showing a dialog.
        Assert.True(m_client.Reconnect());
    }

    void AddFile()
    {
        Answer<AddFileDialog>(dialog => Enter(dialog, "textComment", "first"));
        Assert.True(m_client.AddFile(m_file));
    }

    string ServerCopy()
    {
        // Reads the server's stored copy straight from the vault folder, without going through the
        // client.
        return File.ReadAllText(Path.Combine(VaultServer.Folder, "Main", "$", "part.nc"));
    }

    [Fact]
    public void LoginDialog_ConnectsAndTheLoginIsSavedForReconnect()
    {
        Answer<VaultLoginDialog>(dialog =>
        {
            Enter(dialog, "textServer", "localhost");
            Enter(dialog, "textVault", "Main");
            Enter(dialog, "textUser", "designer");
            Enter(dialog, "textPassword", "secret");
        });
        Assert.True(m_client.LoginDialog());
        // A newly connected vault holds no copy of part.nc yet.
        Assert.Equal(LocalFileStatus.NotInVault, m_client.GetLocalFileStatus(m_file));

        // Logout saves the login; a new session reconnects from the registry alone.
        VaultClientFactory.FreeClient();
        // Clearing the user and password shows that Reconnect restores them from the registry, not
        // from memory.
        VaultClientHelper.Login.Password = VaultClientHelper.Login.User = "";
        Assert.True(VaultClientFactory.GetClient().Reconnect());
        Assert.Equal("secret", VaultClientHelper.Login.Password);
    }

    [Fact]
    public void WrongPassword_IsRefused()
    {
        VaultLogin login = VaultClientHelper.Login;
        login.Server = "localhost";
        login.Vault = "Main";
        login.User = "designer";
        login.Password = "guess";
        // A wrong password makes Reconnect return false.
        Assert.False(m_client.Reconnect());
    }

    [Fact]
    public void AddFile_UploadsItIntoTheChosenFolder()
    {
        LogIn();
        AddFile();

        Assert.Equal("G0 X0 Y0\n", ServerCopy());
        Assert.Equal(LocalFileStatus.CheckedIn, m_client.GetLocalFileStatus(m_file));
    }

    [Fact]
    public void CheckoutThenCheckin_StoresTheEditedFile()
    {
        LogIn();
        AddFile();

        // This dialog has nothing to fill, so OK is clicked as it is shown.
        Answer<CheckoutDialog>();
        Assert.True(m_client.CheckoutFile(m_file));
        Assert.Equal(LocalFileStatus.CheckedOut, m_client.GetLocalFileStatus(m_file));

        File.WriteAllText(m_file, "G1 X10 Y5\n");
        Answer<CheckinDialog>(dialog => Enter(dialog, "textComment", "moved"));
        Assert.True(m_client.CheckinFile(m_file));

        Assert.Equal("G1 X10 Y5\n", ServerCopy());
        Assert.Equal(LocalFileStatus.CheckedIn, m_client.GetLocalFileStatus(m_file));
        // Check-in leaves the local copy read-only.
        Assert.True(File.GetAttributes(m_file).HasFlag(FileAttributes.ReadOnly));
    }

    [Fact]
    public void FailedCheckin_KeepsTheLocalCopyItWasToDelete()
    {
        LogIn();
        AddFile();
        Answer<CheckoutDialog>();
        Assert.True(m_client.CheckoutFile(m_file));
        File.WriteAllText(m_file, "G1 X10 Y5\n");

        // The server can no longer store uploads: a file stands where its upload folder goes.
        string uploads = Path.Combine(VaultServer.Folder, "Main", "uploads");
        // The folder is deleted and a file takes its name, so creating the uploads folder fails.
        Directory.Delete(uploads, true);
        File.WriteAllText(uploads, "");

        // Delete-local is checked, so keeping the edited file shows that the failed check-in did
        // not delete it.
        Answer<CheckinDialog>(dialog => ((CheckBox)dialog.Controls.Find("checkDeleteLocal", true)[0]).Checked = true);
        Assert.False(m_client.CheckinFile(m_file));

        Assert.Equal("G1 X10 Y5\n", File.ReadAllText(m_file));
        Assert.Equal("G0 X0 Y0\n", ServerCopy());
        // The upload's error box was shown (and closed by Watch).
        Assert.NotNull(m_unexpected);
        // Cleared so that Dispose does not fail on the error box this test expected.
        m_unexpected = null;
    }

    [Fact]
    public void UndoCheckout_ReleasesTheFileUnchanged()
    {
        LogIn();
        AddFile();
        Answer<CheckoutDialog>();
        Assert.True(m_client.CheckoutFile(m_file));

        Answer<UndoCheckoutDialog>();
        Assert.True(m_client.UndoCheckout(m_file));

        Assert.Equal(LocalFileStatus.CheckedIn, m_client.GetLocalFileStatus(m_file));
        Assert.Equal("G0 X0 Y0\n", ServerCopy());
    }

    [Fact]
    public void OpenFile_DownloadsAReadOnlyCopyIntoTheWorkingFolder()
    {
        LogIn();
        AddFile();
        // Without a local copy, OpenFile has to download the file from the server.
        File.Delete(m_file);

        Answer<OpenFromVaultDialog>();
        Assert.Equal(m_file, m_client.OpenFile());

        Assert.Equal("G0 X0 Y0\n", File.ReadAllText(m_file));
        Assert.True(File.GetAttributes(m_file).HasFlag(FileAttributes.ReadOnly));
    }

    [Fact]
    public void OlderLocalCopy_IsOutOfDateUntilRefreshed()
    {
        LogIn();
        AddFile();
        File.WriteAllText(m_file, "stale");
        // Backdated by a day so that the local copy is older, which gives the status OutOfDate.
        File.SetLastWriteTime(m_file, DateTime.Now.AddDays(-1));
        Assert.Equal(LocalFileStatus.OutOfDate, m_client.GetLocalFileStatus(m_file));

        // Without a local copy the download asks no overwrite question.
        File.Delete(m_file);
        Assert.True(m_client.RefreshFromVault(m_file));
        Assert.Equal("G0 X0 Y0\n", File.ReadAllText(m_file));
        Assert.Equal(LocalFileStatus.CheckedIn, m_client.GetLocalFileStatus(m_file));
    }
}
