/*
 * Wraps a Vault server session for a desktop client: it signs in with a shared static login,
 * optionally loads the installed Explorer client to read working-folder mappings, and moves files
 * between disk and server. Find methods search the server for the local file's name and keep the
 * match that maps back to the same local path, or that is checked out to the current user at that
 * path. Their results, gathered in ServerFileInfo entries, feed open, checkout, check-in, undo and
 * refresh. Connect must succeed before any server call, because every operation goes through the
 * WebServiceManager it creates. Transfers above the buffer limit go in parts, and downloaded files
 * get the server's timestamps back so that later version checks, which compare times to the
 * second, can see them as unchanged.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using VDF = Autodesk.Connectivity.WebServices.DocumentSvc._DocumentService;
using ACET = Autodesk.Connectivity.Explorer.ExtensibilityTools;
using ACW = Autodesk.Connectivity.WebServices;
using ACS = Autodesk.Connectivity.WebServicesTools;
using System.IO;
using Microsoft.Win32;
using EdgeVault;

namespace EdgeVault
{
    public class VaultClientHelper
    {
        /// <summary>
        /// Created by Connect; stays null until then, which is what CheckConnection tests.
        /// </summary>
        private ACS.WebServiceManager m_serviceMgr;
        /// <summary>
        /// Loaded only when Connect succeeds; used only while m_clientAvailable is true.
        /// </summary>
        private ACET.IExplorerUtil m_vaultExplorer;

        /// <summary>
        /// Static, so every instance shares the same server, vault and credentials.
        /// </summary>
        private static VaultLogin m_login = new VaultLogin();

        public ACS.WebServiceManager ServiceManager
        {
            get { return m_serviceMgr; }
        }
        
        public static VaultLogin Login
        {
            get { return m_login; }
        }
        
        /// <summary>
        /// Static registry key shared by all instances; SetRegistryPath replaces it.
        /// </summary>
        private static string m_registryPath = @"Software\Lantario Software\EdgeVault";

        private long m_previousFolderSel = -1;

        public long PreviousFolderSel
        {
            get { return m_previousFolderSel; }
            set { m_previousFolderSel = value; }
        }
        
        /// <summary>
        /// Starts true and changes only inside Connect, so before the first connection the client
        /// is assumed to be present.
        /// </summary>
        private bool m_clientAvailable = true;
        public bool IsClientAvailable
        {
            get { return m_clientAvailable; }
        }
        
        public static string RegistryPath
        {
            get { return VaultClientHelper.m_registryPath; }
            set { VaultClientHelper.m_registryPath = value; }
        }

        /// <summary>
        /// Result of VersionCompareLocalToServer, which compares last-write times truncated to
        /// whole seconds.
        /// </summary>
        internal enum VersionStatus
        {
            NoLocalCopy,
            SameVersion,
            LocalMoreRecent,
            ServerMoreRecent
        }

        /// <summary>
        /// Empty means no override; GetWorkingFolder and GetDefaultWorkingFolder check it before
        /// asking the Explorer client.
        /// </summary>
        private string m_userDefinedWorkingFolder = "";

        public string UserDefinedWorkingFolder
        {
            get { return m_userDefinedWorkingFolder; }
            set { m_userDefinedWorkingFolder = value; }
        }

        /// <summary>
        /// Threshold for both upload chunking and the choice between a single download and a
        /// download in parts.
        /// </summary>
        private int MaxBufferSize { get { return 0x3100000; } } // 49 MB

        public VaultClientHelper()
        {
        }

        /// <summary>
        /// Runs in two phases: first it builds the service manager, which decides the return value,
        /// and then it probes the Explorer client, which decides only IsClientAvailable. With
        /// silent set to true, a connection failure raises no message box.
        /// </summary>
        public bool Connect(bool silent)
        {
            bool connected = false;

            // Windows credentials take only server and vault; the other branch also sends the
            // stored user name and password.
            try
            {
                // Construct a WebServiceManager
                if (m_login.WindowsAuth)
                {
                    ACS.WinAuthCredentials credentials = new ACS.WinAuthCredentials(m_login.Server, m_login.Vault, false);
                    m_serviceMgr = new ACS.WebServiceManager(credentials);
                }
                else
                {
                    ACS.UserPasswordCredentials upcred = new ACS.UserPasswordCredentials(m_login.Server, m_login.Vault, m_login.User, m_login.Password, false);
                    m_serviceMgr = new ACS.WebServiceManager(upcred);
                }

                if (m_serviceMgr == null)
                {
                    throw new Exception(EdgeVault.Properties.Resources.NoWebServiceMgr);
                }

                connected = true;
            }
            catch (Exception ex)
            {
                if (!silent)
                {
                    VaultErrorHandler.ProcessWithMessage(ex, EdgeVault.Properties.Resources.FailedToConnect);
                }
                connected = false;
            }

            // Any failure while loading the Explorer util or reading the root working folder,
            // including an empty result, marks the client as unavailable rather than failing the
            // connection.
            try
            {
                // When the first phase failed, this block is skipped and m_clientAvailable keeps
                // its earlier value.
                if (connected)
                {
                    // Load the Explorer Util object
                    m_vaultExplorer = ACET.ExplorerLoader.LoadExplorerUtil(m_login.Server, m_login.Vault,
                        m_serviceMgr.SecurityService.SecurityHeader.UserId,
                        m_serviceMgr.SecurityService.SecurityHeader.Ticket);

                    // May as well try reading the working folder
                    string wf = m_vaultExplorer.GetWorkingFolder(m_serviceMgr.DocumentService.GetFolderRoot());
                    if (wf == null || wf.Length == 0)
                    {
                        throw new Exception();
                    }

                    m_clientAvailable = true;
                }
            }
            catch
            {
                m_clientAvailable = false;
            }

            // Runs whether or not the connection succeeded, so the folder override always matches
            // the current server and vault.
            m_userDefinedWorkingFolder = WorkingFolders.Lookup(m_login.Server, m_login.Vault);

            // Without a client and without a stored mapping, files go under the user's Documents
            // folder in a subfolder named after the vault, e.g. Documents\MyVault.
            if (!IsClientAvailable && m_userDefinedWorkingFolder.Length == 0)
            {
                m_userDefinedWorkingFolder = Environment.GetFolderPath(Environment.SpecialFolder.Personal) + "\\" + m_login.Vault;
            }

            return connected;
        }

        /// <summary>
        /// Reuses the login held in memory, or else the one saved in the registry, and connects
        /// silently so that no error dialog appears; returns false without trying when neither
        /// login is available.
        /// </summary>
        public bool Reconnect()
        {
            bool connected = false;

            connected = m_login.IsSet();

            // If login not set, check the registry
            if (!connected)
            {
                connected = m_login.ReadFromRegistry();
            }

            // Only try to connect if we a valid login
            if (connected)
            {
                connected = Connect(true);
            }

            return connected;
        }

        /// <summary>
        /// Precedence is the user-defined folder, then the Explorer client's mapping of the root
        /// folder, then Documents\&lt;vault&gt;. If the Explorer call throws, a message is shown
        /// and the result is "".
        /// </summary>
        public string GetDefaultWorkingFolder()
        {
            string wf = m_userDefinedWorkingFolder;

            if (wf.Length == 0)
            {
                if (IsClientAvailable)
                {
                    try
                    {
                        wf = m_vaultExplorer.GetWorkingFolder(m_serviceMgr.DocumentService.GetFolderRoot());
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show(EdgeVault.Properties.Resources.VaultExplorerError + " : " + ex.Message);
                    }
                }
                else
                {
                    wf = Environment.GetFolderPath(Environment.SpecialFolder.Personal) + "\\" + m_login.Vault;
                }
            }

            return wf;
        }

        /// <summary>
        /// Changes the static path for all instances, e.g. "Software\Company" becomes
        /// "Software\Company\EdgeVault".
        /// </summary>
        public void SetRegistryPath(string path)
        {
            RegistryPath = path + "\\EdgeVault";
        }

        /// <summary>
        /// Saves the shared login so that Reconnect can read it back from the registry in a later
        /// session.
        /// </summary>
        public void Exit()
        {
            m_login.WriteToRegistry();
        }

        #region filesystem operations
        /// <summary>
        /// Returns the upload result only. AddUploadedFile is not inside a try block here, so a
        /// failure there reaches the caller as an exception.
        /// </summary>
        public bool AddFile(string filepath, ServerFileInfo fileInfo, AddFileOptions options)
        {
            bool ok = false;
            Guid guid = Guid.Empty;

            // Upload the data first
            ok = UploadFile(filepath, fileInfo, out guid);

            // The guid from the last uploaded part identifies the whole upload to AddUploadedFile.
            if (ok)
            {
                // Add the file
                ACW.File file = m_serviceMgr.DocumentService.AddUploadedFile(fileInfo.Folder.Id,
                    fileInfo.Filename, options.Comment,
                    System.IO.File.GetLastWriteTime(filepath),
                    null, null, ACW.FileClassification.None, false, guid);
            }

            return ok;
        }

        /// <summary>
        /// Sends the file as a chain of parts. The first call passes Guid.Empty, and each later
        /// call passes the guid returned by the previous one, so the server joins the parts. A
        /// zero-length file sends no part, leaves guid as Guid.Empty and still returns true. Any
        /// exception is passed to VaultErrorHandler and gives false.
        /// </summary>
        public bool UploadFile(string filepath, ServerFileInfo fileInfo, out Guid guid)
        {
            bool ok = false;

            guid = System.Guid.Empty;

            try
            {
                // Open the file
                FileStream fileStream = new FileStream(filepath, FileMode.Open, FileAccess.Read);

                // Read the file contents
                byte[] fileBuffer = null;
                int numRead;

                // File length
                long fileLength = fileStream.Length;

                // Example: a 120,000,000-byte file is sent as parts of 51,380,224, 51,380,224 and
                // 17,239,552 bytes.
                long maxRead = MaxBufferSize;
                long nRead = 0;

                // Go until we've processed all bytes
                while (nRead < fileLength)
                {
                    // Determine how much to read in this iteration
                    if ((fileLength - nRead) > maxRead)
                    {
                        // Full-size buffers are reused between iterations; only the final, shorter
                        // part gets a new array sized exactly to the remainder.
                        if (fileBuffer == null || fileBuffer.Length != maxRead)
                        {
                            fileBuffer = new byte[maxRead];
                        }
                    }
                    else
                    {
                        // Read the remainder
                        fileBuffer = new byte[fileLength - nRead];
                    }

                    // We think it's possible that Read may not return the
                    // requested number of bytes even if there are more to read
                    // That's what the inner loop is supposed to protect against
                    int nThisRead = 0;
                    while (nThisRead < fileBuffer.Length)
                    {
                        numRead = fileStream.Read(fileBuffer, nThisRead, fileBuffer.Length - nThisRead);
                        nThisRead += numRead;
                    }

                    // Upload the data
                    ACW.ByteArray bytes = new ACW.ByteArray();
                    // The whole buffer is sent, so its length must equal the bytes read, which the
                    // inner loop makes sure of.
                    bytes.Bytes = fileBuffer;
                    guid = m_serviceMgr.DocumentService.UploadFilePart(guid, bytes);

                    // Update the total bytes processed
                    nRead += fileBuffer.Length;
                }

                // Close the file
                fileStream.Close();

                ok = true;
            }
            catch (Exception ex)
            {
                VaultErrorHandler.Process(ex);
                ok = false;
            }

            return ok;
        }

        /// <summary>
        /// Builds the local path from the folder mapping plus the server file name and writes it
        /// back through filepath. The local copy is overwritten only after the user confirms, and
        /// DownloadFile checks the versions and asks again on its own.
        /// </summary>
        public bool OpenFile(ref string filepath, ServerFileInfo fileInfo, CheckoutOptions options)
        {
            bool ok = true;

            // Work out the working folder
            filepath = GetWorkingFolder(fileInfo.Folder);

            // Build the local file path
            filepath = filepath + fileInfo.File.Name;

            // Compare local to server
            VersionStatus status = VersionCompareLocalToServer(filepath, fileInfo);

            if (status == VersionStatus.LocalMoreRecent ||
                status == VersionStatus.ServerMoreRecent)
            {
                // Any answer other than Yes stops both the download and the checkout.
                if (DialogResult.Yes != MessageBox.Show(EdgeVault.Properties.Resources.OverwriteFilePrompt,
                    EdgeVault.Properties.Resources.OverwriteFileCaption, MessageBoxButtons.YesNo))
                {
                    ok = false;
                }
            }
            if (ok)
            {
                ok = DownloadFile(filepath, fileInfo);

                // If not checking out, set the file read-only
                if (!options.Checkout)
                {
                    File.SetAttributes(filepath, FileAttributes.ReadOnly);
                }
            }

            // Checkout?
            if (ok && options.Checkout)
            {
                Checkout(filepath, fileInfo);
            }

            return ok;
        }

        /// <summary>
        /// Every checked entry shares the same local filepath. Once reload becomes true, it
        /// latches: later entries skip the download. Once a checkout fails, ok latches to false and
        /// later checkouts are skipped.
        /// </summary>
        public bool CheckoutFile(string filepath, ServerFileInfoArray fileInfoArray, CheckoutOptions options, ref bool reload)
        {
            bool ok = true;

            reload = false;

            foreach (ServerFileInfo fileInfo in fileInfoArray)
            {
                if (fileInfo.Checked)
                {
                    if (options.GetLatest)
                    {
                        // Compare local to server
                        VersionStatus status = VersionCompareLocalToServer(filepath, fileInfo);

                        if (status != VersionStatus.SameVersion)
                        {
                            // Example: for three checked entries that differ from the server, the
                            // first download returns true, so reload is true and the second and
                            // third entries are not downloaded.
                            reload = !reload ? DownloadFile(filepath, fileInfo) : true;
                        }
                    }

                    ok = ok ? Checkout(filepath, fileInfo) : false;
                }
            }

            return ok;
        }

        /// <summary>
        /// Writes the server copy to filepath after confirming any overwrite, creating the
        /// directory and clearing the read-only flag first. The server's create and modify dates
        /// are copied onto the file, so the next VersionCompareLocalToServer reports SameVersion.
        /// </summary>
        private bool DownloadFile(string filepath, ServerFileInfo fileInfo)
        {
            bool ok = true;

            // Compare local to server
            VersionStatus status = VersionCompareLocalToServer(filepath, fileInfo);

            if (status == VersionStatus.LocalMoreRecent ||
                status == VersionStatus.ServerMoreRecent)
            {
                if (DialogResult.Yes != MessageBox.Show(EdgeVault.Properties.Resources.OverwriteFilePrompt2,
                    EdgeVault.Properties.Resources.OverwriteFileCaption, MessageBoxButtons.YesNo))
                {
                    ok = false;
                }
            }

            if (ok)
            {
                // Make sure directory exists
                string dirname = Path.GetDirectoryName(filepath);

                if (!Directory.Exists(dirname))
                {
                    Directory.CreateDirectory(dirname);
                }

                // Make sure it's not read-only
                if (File.Exists(filepath) && (File.GetAttributes(filepath) & FileAttributes.ReadOnly) == FileAttributes.ReadOnly)
                {
                    File.SetAttributes(filepath, FileAttributes.Normal);
                }

                // Files larger than MaxBufferSize are fetched in several calls; smaller ones come
                // in one call and are written whole.
                if (fileInfo.File.FileSize > MaxBufferSize)
                {
                    DownloadFileInParts(filepath, fileInfo);
                }
                else
                {
                    ACW.ByteArray bytes;
                    m_serviceMgr.DocumentService.DownloadFile(fileInfo.File.Id, true, out bytes);
                    using (BinaryWriter sw = new BinaryWriter(File.Open(filepath, FileMode.Create)))
                    {
                        sw.Write(bytes.Bytes);
                    }
                }

                File.SetCreationTime(filepath, fileInfo.File.CreateDate);
                File.SetLastWriteTime(filepath, fileInfo.File.ModDate);
            }

            return ok;
        }

        /// <summary>
        /// The third argument to DownloadFilePart is computed as an end position (offset plus the
        /// buffer size, capped at the file size), not as a length. Example: for 60,000,000 bytes,
        /// the first call asks for 0 to 51,380,224, and the next starts at the number of bytes
        /// actually received and ends at 60,000,000.
        /// </summary>
        private void DownloadFileInParts(string filepath, ServerFileInfo fileInfo)
        {
            FileStream fout = null;

            try
            {
                long offset = 0;
                fout = new FileStream(filepath, FileMode.Create, FileAccess.Write);

                while (offset < fileInfo.File.FileSize)
                {
                    long size = offset + MaxBufferSize;
                    if (size > fileInfo.File.FileSize)
                    {
                        size = fileInfo.File.FileSize;
                    }

                    byte[] bytes;

                    ACW.ByteArray buffer = m_serviceMgr.DocumentService.DownloadFilePart(fileInfo.File.Id, offset, size, true);
                    bytes = buffer.Bytes;
                    fout.Write(bytes, 0, bytes.Length);
                    // The offset advances by the bytes actually returned, so a short reply is
                    // followed by a request that continues from there.
                    offset += bytes.Length;
                }
            }
            finally
            {
                if (fout != null)
                {
                    fout.Close();
                }
            }
        }

        /// <summary>
        /// Refuses any file that is already checked out, even one checked out to the current user,
        /// and names the holder in the message. The local filepath is sent with the checkout;
        /// IsCheckedOutToCurrentUser later matches against it.
        /// </summary>
        private bool Checkout(string filepath, ServerFileInfo fileInfo)
        {
            bool ok = true;

            ACW.ByteArray bytes;

            if (fileInfo.File.CheckedOut)
            {
                ACW.User user = m_serviceMgr.AdminService.GetUserByUserId(fileInfo.File.CkOutUserId);
                MessageBox.Show(string.Format(EdgeVault.Properties.Resources.FileAlreadyCheckedOut, user.Name));
                return false;
            }

            m_serviceMgr.DocumentService.CheckoutFile(fileInfo.Folder.Id, fileInfo.File.Id,
                ACW.CheckoutFileOptions.Master, m_login.Server,
                filepath, "", ACW.DownloadOptions.None, false,
                out bytes);

            // The downloaded copy may be read-only, so it is made writable once the checkout
            // succeeds.
            File.SetAttributes(filepath, FileAttributes.Normal);

            return ok;
        }

        /// <summary>
        /// The return value reflects only the last checked entry. The local copy is deleted only
        /// when the upload and check-in succeeded.
        /// </summary>
        public bool CheckinFile(string filepath, ServerFileInfoArray fileInfoArray, CheckinOptions options)
        {
            bool ok = false;

            foreach (ServerFileInfo fileInfo in fileInfoArray)
            {
                if (fileInfo.Checked)
                {
                    Guid guid = Guid.Empty;
                    // The upload guid ties the uploaded bytes to the CheckinUploadedFile call that
                    // follows.
                    ok = UploadFile(filepath, fileInfo, out guid);
                    ACW.File file = null;

                    if (ok)
                    {
                        file = m_serviceMgr.DocumentService.CheckinUploadedFile(fileInfo.File.MasterId,
                            options.Comment, options.KeepCheckedOut, TrimMilliseconds(System.IO.File.GetLastWriteTime(filepath)),
                            null, null, true, "", guid,
                            fileInfo.File.FileClass, fileInfo.File.Hidden);

                        ok = (file != null);
                    }

                    if (options.DeleteLocalCopies)
                    {
                        if (ok)
                        {
                            File.Delete(filepath);
                        }
                    }
                    else if (!options.KeepCheckedOut)
                    {
                        // A file that is kept locally but no longer checked out is made read-only.
                        File.SetAttributes(filepath, FileAttributes.ReadOnly);
                    }
                }
            }

            return ok;
        }

        /// <summary>
        /// For each checked entry it undoes the checkout on the server and then either deletes the
        /// shared local path or marks it read-only. Server errors are not caught here and stop the
        /// loop.
        /// </summary>
        public void UndoCheckout(string filepath, ServerFileInfoArray fileInfoArray, UndoCheckoutOptions options)
        {
            ACW.ByteArray bytes;

            foreach (ServerFileInfo fileInfo in fileInfoArray)
            {
                if (fileInfo.Checked)
                {
                    bytes = new ACW.ByteArray();
                    m_serviceMgr.DocumentService.UndoCheckoutFile(fileInfo.File.MasterId, ACW.DownloadOptions.None, out bytes);

                    if (options.DeleteLocalCopies)
                    {
                        File.Delete(filepath);
                    }
                    // Also covers the case where the file was deleted just before, so
                    // SetAttributes is never called on a missing file.
                    if (File.Exists(filepath))
                    {
                        File.SetAttributes(filepath, FileAttributes.ReadOnly);
                    }
                }
            }
        }

        /// <summary>
        /// Works only when exactly one server file maps to this local path; otherwise it returns
        /// false without downloading.
        /// </summary>
        public bool RefreshFromVault(string filepath)
        {
            bool ok = false;
            ServerFileInfo fileInfo = new ServerFileInfo();

            ok = FindSingleFileOnServer(filepath, Operation.Refresh, out fileInfo);
            ok = ok && DownloadFile(filepath, fileInfo);

            return ok;
        }

        /// <summary>
        /// Only tests that Connect has built a service manager; the server is not contacted.
        /// </summary>
        public bool CheckConnection()
        {
            bool connected = (m_serviceMgr != null);

            return connected;
        }

        /// <summary>
        /// Zero matches or more than one match both give NotOnServer.
        /// </summary>
        public LocalFileStatus GetLocalFileStatus(string filepath)
        {
            LocalFileStatus status = LocalFileStatus.NotOnServer;
            ServerFileInfo fileInfo = null;

            if (FindSingleFileOnServer(filepath, Operation.GetStatus, out fileInfo))
            {
                status = GetStatus(fileInfo.File);
            }

            return status;
        }

        /// <summary>
        /// Searches the vault by file name alone, so the local directory plays no part. Unless the
        /// server returns exactly one result array for that name, an empty FilePathArray is
        /// returned; callers check its FilePaths for null.
        /// </summary>
        public Autodesk.Connectivity.WebServices.FilePathArray GetLatestFileListByName(string filepath)
        {
            Autodesk.Connectivity.WebServices.FilePathArray fileListArray = new ACW.FilePathArray();

            string filename = Path.GetFileName(filepath);

            string[] filenameArray = { filename };
            ACW.FilePathArray[] latestPaths = m_serviceMgr.DocumentService.GetLatestFilePathsByNames(filenameArray);

            int nFiles = latestPaths != null ? latestPaths.Count() : 0;
            if (nFiles == 1)
            {
                fileListArray = latestPaths.ElementAt(0);
            }

            return fileListArray;
        }

        /// <summary>
        /// Takes the parent folder of the server path, e.g. "$/Designs/Part.ipt" gives "$/Designs",
        /// maps it to a local folder and compares folder plus file name with fileOnDisk, ignoring
        /// case. On a match it adds either the file itself or its associated files to
        /// fileInfoArray.
        /// </summary>
        private bool IsMappedFileOnServer(string fileOnDisk, ACW.FilePath fileOnServer, ServerFileInfoArray fileInfoArray, bool getAttachments)
        {
            bool found = false;

            // Strip the filename and last folder name from the server path
            string folderPath = fileOnServer.Path;
            string filename = System.IO.Path.GetFileName(fileOnDisk);

            // A path with no '/' is left unchanged and is looked up as the folder path itself.
            for (int i = folderPath.Length - 1; i >= 0; i--)
            {
                if (folderPath[i] == '/')
                {
                    folderPath = folderPath.Remove(i);
                    break;
                }
            }

            // Get info about the parent folder
            ACW.Folder parentFolder = m_serviceMgr.DocumentService.GetFolderByPath(folderPath);
            // Without a server folder there is nothing to map, so found stays false and nothing is
            // added.
            if (parentFolder != null)
            {
                // Compare local working folder path with filepath
                string workingFolder = GetWorkingFolder(parentFolder);
                
                string fullPath = workingFolder + filename;
                found = fullPath.Equals(fileOnDisk, StringComparison.OrdinalIgnoreCase);
            }

            // If found, get list of attachments if required
            if (found)
            {
                if (getAttachments)
                {
                    GetAttachedFiles(fileOnDisk, fileOnServer, fileInfoArray);
                }
                else
                {
                    ServerFileInfo fileInfo = new ServerFileInfo();

                    fileInfo.File = fileOnServer.File;
                    fileInfo.Folder = parentFolder;
                    fileInfo.Path = folderPath;

                    fileInfoArray.Add(fileInfo);
                }
            }

            return found;
        }

        /// <summary>
        /// Lists the files associated with the given file, in both directions and of every type,
        /// and adds one entry per returned path, with each folder found by stripping the last path
        /// segment. The returned value only reports whether the server sent back an array.
        /// </summary>
        public bool GetAttachedFiles(string fileOnDisk, ACW.FilePath fileOnServer, ServerFileInfoArray fileInfoArray)
        {
            bool found = false;
            long[] idArray = new long[1];
            idArray[0] = fileOnServer.File.Id;

            ACW.FilePathArray[] fileListArray = m_serviceMgr.DocumentService.GetAssociatedFilePathsByIds(
                idArray, ACW.FileAssociationTypeEnum.All, true,
                ACW.FileAssociationTypeEnum.All, true, true, false);
            found = fileListArray != null;

            int nFiles = fileListArray[0].FilePaths != null ? fileListArray[0].FilePaths.Count() : 0;
            bool orphaned = false;

            for (int i = 0; !orphaned && i < nFiles; ++i)
            {
                ServerFileInfo fileInfo = new ServerFileInfo();
                ACW.FilePath fp = fileListArray[0].FilePaths.ElementAt(i);
                string folderPath = fp.Path;

                fileInfo.File = fp.File;

                // Strip the filename and last folder name from the server path
                for (int j = folderPath.Length - 1; j >= 0; j--)
                {
                    if (folderPath[j] == '/')
                    {
                        folderPath = folderPath.Remove(j);
                        break;
                    }
                }

                // Resolves the folder separately for each associated file, since they can be
                // stored in different folders.
                fileInfo.Folder = m_serviceMgr.DocumentService.GetFolderByPath(folderPath);
                fileInfo.Path = folderPath;

                fileInfoArray.Add(fileInfo);
            }

            return found;
        }

        /// <summary>
        /// A match needs the file to be checked out by the signed-in user, and its stored checkout
        /// path must equal fileOnDisk exactly, with case counting, unlike the case-insensitive test
        /// in IsMappedFileOnServer. Entries added without attachments carry the path and status but
        /// leave Folder unset.
        /// </summary>
        public bool IsCheckedOutToCurrentUser(string fileOnDisk, ACW.FilePath fileOnServer, ServerFileInfoArray fileInfoArray, bool getAttachments)
        {
            bool found = false;
            if (fileOnServer.File.CheckedOut)
            {
                LocalFileStatus status = GetStatus(fileOnServer.File);
                if ((status == LocalFileStatus.CheckedOutToCurrentUser) &&
                    (fileOnServer.File.CkOutSpec == fileOnDisk))
                {
                    if (getAttachments)
                    {
                        GetAttachedFiles(fileOnDisk, fileOnServer, fileInfoArray);
                    }
                    else
                    {
                        ServerFileInfo fileInfo = new ServerFileInfo();

                        fileInfo.File = fileOnServer.File;
                        fileInfo.Path = fileOnServer.Path;
                        fileInfo.FileStatus = status;

                        fileInfoArray.Add(fileInfo);
                    }

                    found = true;
                }
            }

            return found;
        }

        /// <summary>
        /// Succeeds only when the search adds exactly one entry; otherwise fileInfo stays null.
        /// </summary>
        public bool FindSingleFileOnServer(string fileOnDisk, Operation operation, out ServerFileInfo fileInfo)
        {
            bool found = false;
            ServerFileInfoArray fileInfoArray = new ServerFileInfoArray();

            fileInfo = null;

            if (FindFileOnServer(fileOnDisk, operation, fileInfoArray))
            {
                found = fileInfoArray.Count == 1;
                if (found)
                {
                    fileInfo = fileInfoArray[0];
                }
            }

            return found;
        }

        /// <summary>
        /// Goes through the same-named server files until one matches the rule for the operation.
        /// getAttachments is fixed to false here, so each match adds exactly one entry. Operations
        /// not named below never match.
        /// </summary>
        public bool FindFileOnServer(string fileOnDisk, Operation operation, ServerFileInfoArray fileInfoArray)
        {
            bool found = false;

            ACW.FilePathArray fileListArray = GetLatestFileListByName(fileOnDisk);

            bool getAttachments = false;

            int nFiles = fileListArray.FilePaths != null ? fileListArray.FilePaths.Count() : 0;

            for (int i = 0; !found && i < nFiles; ++i)
            {
                ACW.FilePath fileOnServer = fileListArray.FilePaths.ElementAt(i);

                if (operation == Operation.Checkout)
                {
                    if (IsMappedFileOnServer(fileOnDisk, fileOnServer, fileInfoArray, getAttachments))
                    {
                        found = true;
                    }
                }
                else if (operation == Operation.CheckIn || operation == Operation.UndoCheckout)
                {
                    if (IsCheckedOutToCurrentUser(fileOnDisk, fileOnServer, fileInfoArray, getAttachments))
                    {
                        found = true;
                    }
                }

                // GetStatus tries the checked-out test first, so a file checked out to this user
                // at this path is reported with that status before the folder mapping is tried.
                if (operation == Operation.Refresh)
                {
                    if (IsMappedFileOnServer(fileOnDisk, fileOnServer, fileInfoArray, getAttachments))
                    {
                        found = true;
                    }
                }
                else if (operation == Operation.GetStatus)
                {
                    found = IsCheckedOutToCurrentUser(fileOnDisk, fileOnServer, fileInfoArray, getAttachments);
                    if (!found)
                    {
                        found = IsMappedFileOnServer(fileOnDisk, fileOnServer, fileInfoArray, getAttachments);
                    }
                }
            }

            return found;
        }

        /// <summary>
        /// Returns NoLocalCopy when nothing exists at filepath. Otherwise, with both times
        /// truncated to seconds, local 10:15:30.800 and server 10:15:30.200 give SameVersion, while
        /// local 10:15:31 gives LocalMoreRecent.
        /// </summary>
        internal VersionStatus VersionCompareLocalToServer(string filepath, ServerFileInfo fileInfo)
        {
            VersionStatus status = VersionStatus.NoLocalCopy;

            if (File.Exists(filepath))
            {
                DateTime localModDate = TrimMilliseconds(File.GetLastWriteTime(filepath));
                DateTime serverModDate = TrimMilliseconds(fileInfo.File.ModDate);

                if (localModDate > serverModDate)
                {
                    status = VersionStatus.LocalMoreRecent;
                }
                else if (localModDate < serverModDate)
                {
                    status = VersionStatus.ServerMoreRecent;
                }
                else
                {
                    status = VersionStatus.SameVersion;
                }
            }

            return status;
        }

        /// <summary>
        /// Dropping milliseconds lets times that went through the server still compare equal; this
        /// constructor gives DateTimeKind.Unspecified, which DateTime comparison ignores.
        /// </summary>
        private DateTime TrimMilliseconds(DateTime date)
        {
            return new DateTime(date.Year, date.Month, date.Day, date.Hour, date.Minute, date.Second, 0);
        }

        /// <summary>
        /// Compares the checkout holder with the user id of the current session. Any file passed in
        /// is treated as on the server, so NotOnServer is never returned from here.
        /// </summary>
        public LocalFileStatus GetStatus(ACW.File file)
        {
            LocalFileStatus status = LocalFileStatus.NotOnServer;

            if (file.CheckedOut)
            {
                if (file.CkOutUserId == m_serviceMgr.DocumentService.SecurityHeader.UserId)
                {
                    status = LocalFileStatus.CheckedOutToCurrentUser;
                }
                else
                {
                    status = LocalFileStatus.CheckedOutToAnotherUser;
                }
            }
            else
            {
                status = LocalFileStatus.AvailableOnServer;
            }

            return status;
        }

        /// <summary>
        /// With a user-defined folder, the server path is added onto it: "$/A/B" becomes
        /// "&lt;wf&gt;\A\B\", always ending in a path separator because callers append the file name
        /// directly. If that is empty, the client's mapping is used; if that also fails, the result
        /// is "".
        /// </summary>
        public string GetWorkingFolder(Autodesk.Connectivity.WebServices.Folder folder)
        {
            string wf = "";

            // First attempt to convert using the user defined working folder
            if (m_userDefinedWorkingFolder.Length > 0)
            {
                // Only the folder's server path is appended; the file name is added by callers.
                string folderPath = folder.FullName;

                // Strip $ from root
                if (folderPath.Length >= 1 && folderPath.Substring(0, 1) == "$")
                {
                    folderPath = folderPath.Substring(1);
                }

                wf = m_userDefinedWorkingFolder + folderPath;
                wf = wf.Replace('/', Path.DirectorySeparatorChar);
                wf += Path.DirectorySeparatorChar;
            }
            // Alternatively, if Vault client installed, get the working folder from it
            else if (IsClientAvailable)
            {
                try
                {
                    wf = m_vaultExplorer.GetWorkingFolder(folder);
                }
                catch (Exception ex)
                {
                    MessageBox.Show(EdgeVault.Properties.Resources.VaultExplorerError + " : " + ex.Message);
                }
            }

            return wf;
        }
        #endregion // end of filesystem operations
    }
}
