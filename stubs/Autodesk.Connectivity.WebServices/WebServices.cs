// Stand-in for the Autodesk Vault SDK's web service types (Autodesk.Connectivity.WebServices): the
// data classes and the document, admin and security services EdgeVault calls, served by the local
// VaultStore below instead of a Vault server. Only the members EdgeVault uses.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Serialization;

namespace Autodesk.Connectivity.WebServices
{
    public enum FileClassification
    {
        None
    }

    public enum DownloadOptions
    {
        None,
        Download
    }

    public enum CheckoutFileOptions
    {
        Master
    }

    public enum FileAssociationTypeEnum
    {
        None,
        All
    }

    /// <summary>The latest version of a file. Id changes with each version, MasterId never.</summary>
    public class File
    {
        public long Id { get; set; }
        public long MasterId { get; set; }
        public long FolderId { get; set; }
        public string Name { get; set; }
        public int VerNum { get; set; }
        public string Comm { get; set; }
        public DateTime CreateDate { get; set; }
        public DateTime ModDate { get; set; }
        public int FileSize { get; set; }
        public bool CheckedOut { get; set; }
        public long CkOutUserId { get; set; }
        public string CkOutSpec { get; set; }
        public string CkOutMach { get; set; }
        public FileClassification FileClass { get; set; }
        public bool Hidden { get; set; }
    }

    public class Folder
    {
        public long Id { get; set; }
        public long ParId { get; set; }
        public string Name { get; set; }
        /// <summary>"$" for the root, "$/A/B" below it.</summary>
        public string FullName { get; set; }
    }

    public class FilePath
    {
        public string Path { get; set; }
        public File File { get; set; }
    }

    public class FilePathArray
    {
        public FilePath[] FilePaths { get; set; }
    }

    public class ByteArray
    {
        public byte[] Bytes { get; set; }
    }

    public class User
    {
        public long Id { get; set; }
        public string Name { get; set; }
    }

    public class SecurityHeader
    {
        public long UserId { get; set; }
        public string Ticket { get; set; }
    }

    /// <summary>What is kept of one vault between calls (vault.xml in the vault's folder).</summary>
    [XmlRoot("Vault")]
    public class VaultState
    {
        public long NextId { get; set; } = 1;
        public List<Folder> Folders { get; set; } = new List<Folder>();
        public List<File> Files { get; set; } = new List<File>();
    }

    public class SecurityService
    {
        public SecurityHeader SecurityHeader { get; set; }
    }

    public class AdminService
    {
        private readonly VaultStore m_store;

        internal AdminService(VaultStore store, SecurityHeader header)
        {
            m_store = store;
            SecurityHeader = header;
        }

        public SecurityHeader SecurityHeader { get; set; }

        public User GetUserByUserId(long userId)
        {
            User user = m_store.ReadUsers().FirstOrDefault(u => u.Id == userId);
            if (user == null)
            {
                throw VaultStore.Fault("No user with id " + userId + ".");
            }
            return user;
        }
    }

    public class DocumentService : DocumentSvc._DocumentService
    {
        private readonly VaultStore m_store;

        internal DocumentService(VaultStore store, SecurityHeader header)
        {
            m_store = store;
            SecurityHeader = header;
        }

        public SecurityHeader SecurityHeader { get; set; }

        private long UserId
        {
            get { return SecurityHeader.UserId; }
        }

        public Folder GetFolderRoot()
        {
            return m_store.Read(s => s.Folders.First(f => f.FullName == "$"));
        }

        public Folder GetFolderById(long folderId)
        {
            return m_store.Read(s => VaultStore.FolderById(s, folderId));
        }

        /// <summary>Null when no folder has this path.</summary>
        public Folder GetFolderByPath(string path)
        {
            return m_store.Read(s => s.Folders.FirstOrDefault(f => string.Equals(f.FullName, path, StringComparison.OrdinalIgnoreCase)));
        }

        public Folder[] GetFoldersByParentId(long parentId, bool recurse)
        {
            return m_store.Read(s =>
            {
                List<Folder> result = new List<Folder>();
                Queue<long> parents = new Queue<long>(new[] { VaultStore.FolderById(s, parentId).Id });
                while (parents.Count > 0)
                {
                    long id = parents.Dequeue();
                    foreach (Folder child in s.Folders.Where(f => f.ParId == id && f.FullName != "$").OrderBy(f => f.Name))
                    {
                        result.Add(child);
                        if (recurse)
                        {
                            parents.Enqueue(child.Id);
                        }
                    }
                }
                return result.ToArray();
            });
        }

        public File[] GetLatestFilesByFolderId(long folderId, bool includeHidden)
        {
            return m_store.Read(s => s.Files.Where(f => f.FolderId == folderId && (includeHidden || !f.Hidden)).OrderBy(f => f.Name).ToArray());
        }

        /// <summary>One array per name asked for, holding every latest file of that name.</summary>
        public FilePathArray[] GetLatestFilePathsByNames(string[] fileNames)
        {
            return m_store.Read(s => fileNames.Select(name => new FilePathArray
            {
                FilePaths = s.Files.Where(f => string.Equals(f.Name, name, StringComparison.OrdinalIgnoreCase))
                    .Select(f => new FilePath { File = f, Path = VaultStore.FolderById(s, f.FolderId).FullName + "/" + f.Name })
                    .ToArray()
            }).ToArray());
        }

        /// <summary>This server keeps no file associations, so each file's array is empty.</summary>
        public FilePathArray[] GetAssociatedFilePathsByIds(long[] fileIds, FileAssociationTypeEnum parentAssociationType, bool parentRecurse,
            FileAssociationTypeEnum childAssociationType, bool childRecurse, bool includeRelatedDocuments, bool includeHidden)
        {
            return m_store.Read(s => fileIds.Select(id =>
            {
                VaultStore.FileById(s, id);
                return new FilePathArray { FilePaths = new FilePath[0] };
            }).ToArray());
        }

        /// <summary>Appends a part to the upload named by uploadTicket (a new one when empty) and returns its ticket.</summary>
        public Guid UploadFilePart(Guid uploadTicket, ByteArray bytes)
        {
            return m_store.AppendUpload(uploadTicket, bytes.Bytes);
        }

        /// <summary>
        /// This stub ignores associations and bom, so the new file gets no links or bill of
        /// materials, whereas the SDK's AddUploadedFile records the associations passed in.
        /// </summary>
        public File AddUploadedFile(long folderId, string fileName, string comment, DateTime lastWrite, object[] associations,
            object bom, FileClassification fileClassification, bool hidden, Guid uploadTicket)
        {
            return m_store.Write(s =>
            {
                Folder folder = VaultStore.FolderById(s, folderId);
                if (s.Files.Any(f => f.FolderId == folderId && string.Equals(f.Name, fileName, StringComparison.OrdinalIgnoreCase)))
                {
                    throw VaultStore.Fault("A file named " + fileName + " already exists in " + folder.FullName + ".");
                }

                File file = new File
                {
                    Id = s.NextId++,
                    FolderId = folderId,
                    Name = fileName,
                    VerNum = 1,
                    Comm = comment,
                    CreateDate = DateTime.Now,
                    ModDate = lastWrite,
                    FileClass = fileClassification,
                    Hidden = hidden
                };
                file.MasterId = file.Id;
                file.FileSize = m_store.StoreContent(s, file, uploadTicket);
                s.Files.Add(file);
                return file;
            });
        }

        /// <summary>Only the user holding the check-out may check in; the result is a new version.</summary>
        public File CheckinUploadedFile(long masterId, string comment, bool keepCheckedOut, DateTime lastWrite, object[] associations,
            object bom, bool copyBom, string newFileName, Guid uploadTicket, FileClassification fileClassification, bool hidden)
        {
            // This stub ignores associations, bom, copyBom and newFileName: the file keeps its
            // name and gets no associations, whereas the SDK renames the file when newFileName is
            // given and records the associations passed in.
            return m_store.Write(s =>
            {
                File file = CheckedOutToMe(VaultStore.FileByMasterId(s, masterId));
                file.Id = s.NextId++;
                file.VerNum++;
                file.Comm = comment;
                file.ModDate = lastWrite;
                file.FileClass = fileClassification;
                file.Hidden = hidden;
                file.FileSize = m_store.StoreContent(s, file, uploadTicket);
                if (!keepCheckedOut)
                {
                    ClearCheckout(file);
                }
                return file;
            });
        }

        public File CheckoutFile(long folderId, long fileId, CheckoutFileOptions option, string machine, string localPath,
            string comment, DownloadOptions downloadOption, bool allowSync, out ByteArray downloadTicket)
        {
            File result = m_store.Write(s =>
            {
                File file = VaultStore.FileById(s, fileId);
                if (file.CheckedOut)
                {
                    throw VaultStore.Fault(file.Name + " is already checked out.");
                }
                file.CheckedOut = true;
                file.CkOutUserId = UserId;
                file.CkOutSpec = localPath;
                file.CkOutMach = machine;
                return file;
            });
            // Here downloadTicket carries the file's whole content (empty for
            // DownloadOptions.None), whereas the SDK returns a ticket that is then used to fetch
            // the bytes in a separate download call.
            downloadTicket = new ByteArray { Bytes = downloadOption == DownloadOptions.None ? new byte[0] : m_store.ReadContent(result) };
            return result;
        }

        public File UndoCheckoutFile(long masterId, DownloadOptions downloadOption, out ByteArray downloadTicket)
        {
            File result = m_store.Write(s =>
            {
                File file = CheckedOutToMe(VaultStore.FileByMasterId(s, masterId));
                ClearCheckout(file);
                return file;
            });
            // As in CheckoutFile, this stub returns the content itself rather than a ticket to
            // download it.
            downloadTicket = new ByteArray { Bytes = downloadOption == DownloadOptions.None ? new byte[0] : m_store.ReadContent(result) };
            return result;
        }

        public File DownloadFile(long fileId, bool allowSync, out ByteArray fileContents)
        {
            File file = m_store.Read(s => VaultStore.FileById(s, fileId));
            fileContents = new ByteArray { Bytes = m_store.ReadContent(file) };
            return file;
        }

        /// <summary>The bytes from start up to, not including, end.</summary>
        public ByteArray DownloadFilePart(long fileId, long start, long end, bool allowSync)
        {
            File file = m_store.Read(s => VaultStore.FileById(s, fileId));
            byte[] all = m_store.ReadContent(file);
            end = Math.Min(end, all.Length);
            start = Math.Min(start, end);
            byte[] part = new byte[end - start];
            Array.Copy(all, start, part, 0, part.Length);
            return new ByteArray { Bytes = part };
        }

        private File CheckedOutToMe(File file)
        {
            if (!file.CheckedOut || file.CkOutUserId != UserId)
            {
                throw VaultStore.Fault(file.Name + " is not checked out to you.");
            }
            return file;
        }

        private static void ClearCheckout(File file)
        {
            file.CheckedOut = false;
            file.CkOutUserId = 0;
            file.CkOutSpec = null;
            file.CkOutMach = null;
        }
    }
}

namespace Autodesk.Connectivity.WebServices.DocumentSvc
{
    /// <summary>The document service's contract, as EdgeVault names it in an alias.</summary>
    public interface _DocumentService
    {
    }
}
