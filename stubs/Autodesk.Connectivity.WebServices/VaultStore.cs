// Stand-in for the Autodesk Vault server itself: a plain local server that keeps each vault in a
// folder on this machine (VaultServer.Folder\<vault>). The vault's folders are the directories under
// its "$" directory, the latest content of each file lies in its folder there, users.txt lists who may
// sign in ("name<TAB>password" a line; the line number is the user id) and vault.xml keeps the ids,
// versions and check-outs. Wrong credentials, other servers and unknown vaults are refused.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Web.Services.Protocols;
using System.Xml.Serialization;

namespace Autodesk.Connectivity.WebServices
{
    /// <summary>The stand-in server's setting: the folder on this machine that holds its vaults.</summary>
    public static class VaultServer
    {
        private static string s_folder;

        /// <summary>
        /// Set here, else taken from the VAULT_SERVER_FOLDER environment variable, else
        /// "&lt;local application data&gt;\VaultServer".
        /// </summary>
        public static string Folder
        {
            get
            {
                return s_folder ?? Environment.GetEnvironmentVariable("VAULT_SERVER_FOLDER")
                    ?? Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "VaultServer");
            }
            set { s_folder = value; }
        }
    }

    internal class VaultStore
    {
        private static readonly object s_lock = new object();
        private static readonly XmlSerializer s_serializer = new XmlSerializer(typeof(VaultState));
        private readonly string m_vaultFolder;

        private VaultStore(string vaultFolder)
        {
            m_vaultFolder = vaultFolder;
        }

        /// <summary>The server must name this machine, and the vault must have its folder.</summary>
        internal static VaultStore Open(string server, string vault)
        {
            string host = (server ?? "").Split(':')[0];
            if (!string.Equals(host, "localhost", StringComparison.OrdinalIgnoreCase)
                && !string.Equals(host, Environment.MachineName, StringComparison.OrdinalIgnoreCase)
                && !(IPAddress.TryParse(host, out IPAddress address) && IPAddress.IsLoopback(address)))
            {
                throw Fault("Cannot reach server " + server + ": this stand-in serves this machine only.");
            }

            string folder = Path.Combine(VaultServer.Folder, vault ?? "");
            if (string.IsNullOrEmpty(vault) || !Directory.Exists(folder))
            {
                throw Fault("There is no vault " + vault + " on " + server + ".");
            }
            Directory.CreateDirectory(Path.Combine(folder, "$"));
            return new VaultStore(folder);
        }

        internal static SoapException Fault(string message)
        {
            return new SoapException(message, SoapException.ServerFaultCode);
        }

        /// <summary>With Windows authentication the signed-in Windows user must be listed; its password is not asked.</summary>
        internal SecurityHeader SignIn(string userName, string password, bool windowsAuth)
        {
            if (windowsAuth)
            {
                userName = Environment.UserName;
            }

            string usersFile = Path.Combine(m_vaultFolder, "users.txt");
            string[] lines = System.IO.File.Exists(usersFile) ? System.IO.File.ReadAllLines(usersFile) : new string[0];
            for (int i = 0; i < lines.Length; i++)
            {
                string[] parts = lines[i].Split(new[] { '\t' }, 2);
                if (string.Equals(parts[0], userName, StringComparison.OrdinalIgnoreCase)
                    && (windowsAuth || (parts.Length > 1 ? parts[1] : "") == (password ?? "")))
                {
                    return new SecurityHeader { UserId = i + 1, Ticket = Guid.NewGuid().ToString() };
                }
            }
            throw Fault("Sign-in refused: wrong user name or password.");
        }

        internal List<User> ReadUsers()
        {
            string usersFile = Path.Combine(m_vaultFolder, "users.txt");
            string[] lines = System.IO.File.Exists(usersFile) ? System.IO.File.ReadAllLines(usersFile) : new string[0];
            return lines.Select((line, i) => new User { Id = i + 1, Name = line.Split('\t')[0] }).ToList();
        }

        internal T Read<T>(Func<VaultState, T> query)
        {
            lock (s_lock)
            {
                VaultState state = Load();
                return query(state);
            }
        }

        internal T Write<T>(Func<VaultState, T> change)
        {
            lock (s_lock)
            {
                VaultState state = Load();
                T result = change(state);
                Save(state);
                return result;
            }
        }

        private void Save(VaultState state)
        {
            string stateFile = Path.Combine(m_vaultFolder, "vault.xml");
            using (StreamWriter writer = new StreamWriter(stateFile + ".new"))
            {
                s_serializer.Serialize(writer, state);
            }
            System.IO.File.Copy(stateFile + ".new", stateFile, true);
            System.IO.File.Delete(stateFile + ".new");
        }

        /// <summary>Reads vault.xml and gives an id to each directory under "$" that has none yet, kept at once.</summary>
        private VaultState Load()
        {
            VaultState state = new VaultState();
            string stateFile = Path.Combine(m_vaultFolder, "vault.xml");
            if (System.IO.File.Exists(stateFile))
            {
                using (StreamReader reader = new StreamReader(stateFile))
                {
                    state = (VaultState)s_serializer.Deserialize(reader);
                }
            }
            long nextId = state.NextId;
            AddFolders(state, Path.Combine(m_vaultFolder, "$"), "$", 0);
            if (state.NextId != nextId)
            {
                Save(state);
            }
            return state;
        }

        private static void AddFolders(VaultState state, string directory, string fullName, long parentId)
        {
            Folder folder = state.Folders.FirstOrDefault(f => f.FullName == fullName);
            if (folder == null)
            {
                folder = new Folder { Id = state.NextId++, ParId = parentId, Name = Path.GetFileName(directory), FullName = fullName };
                state.Folders.Add(folder);
            }
            foreach (string sub in Directory.GetDirectories(directory))
            {
                AddFolders(state, sub, fullName + "/" + Path.GetFileName(sub), folder.Id);
            }
        }

        internal static Folder FolderById(VaultState state, long id)
        {
            Folder folder = state.Folders.FirstOrDefault(f => f.Id == id);
            if (folder == null)
            {
                throw Fault("No folder with id " + id + ".");
            }
            return folder;
        }

        /// <summary>Only the latest version of a file is kept, so an older version's id is not found.</summary>
        internal static File FileById(VaultState state, long id)
        {
            File file = state.Files.FirstOrDefault(f => f.Id == id);
            if (file == null)
            {
                throw Fault("No file version with id " + id + ".");
            }
            return file;
        }

        internal static File FileByMasterId(VaultState state, long masterId)
        {
            File file = state.Files.FirstOrDefault(f => f.MasterId == masterId);
            if (file == null)
            {
                throw Fault("No file with master id " + masterId + ".");
            }
            return file;
        }

        private string UploadPath(Guid ticket)
        {
            return Path.Combine(m_vaultFolder, "uploads", ticket.ToString());
        }

        private string ContentPath(Folder folder, File file)
        {
            return Path.Combine(m_vaultFolder, Path.Combine(folder.FullName.Split('/')), file.Name);
        }

        internal Guid AppendUpload(Guid ticket, byte[] bytes)
        {
            if (ticket == Guid.Empty)
            {
                ticket = Guid.NewGuid();
                Directory.CreateDirectory(Path.Combine(m_vaultFolder, "uploads"));
            }
            else if (!System.IO.File.Exists(UploadPath(ticket)))
            {
                throw Fault("Unknown upload " + ticket + ".");
            }
            using (FileStream stream = new FileStream(UploadPath(ticket), FileMode.Append, FileAccess.Write))
            {
                stream.Write(bytes, 0, bytes.Length);
            }
            return ticket;
        }

        /// <summary>Makes the upload the file's content (empty when no part was sent) and returns its size.</summary>
        internal int StoreContent(VaultState state, File file, Guid ticket)
        {
            string path = ContentPath(FolderById(state, file.FolderId), file);
            if (ticket == Guid.Empty)
            {
                System.IO.File.WriteAllBytes(path, new byte[0]);
            }
            else
            {
                if (!System.IO.File.Exists(UploadPath(ticket)))
                {
                    throw Fault("Unknown upload " + ticket + ".");
                }
                System.IO.File.Copy(UploadPath(ticket), path, true);
                System.IO.File.Delete(UploadPath(ticket));
            }
            return (int)new FileInfo(path).Length;
        }

        internal byte[] ReadContent(File file)
        {
            return System.IO.File.ReadAllBytes(Read(s => ContentPath(FolderById(s, file.FolderId), file)));
        }
    }
}
