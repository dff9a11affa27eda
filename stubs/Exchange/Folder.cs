// Stand-in for the EWS managed client's Folder, FolderId, FolderView and FindFoldersResults: a mail folder is a
// subdirectory of the account's folder in the local store, its id the path below the account folder.
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.IO;

namespace Microsoft.Exchange.WebServices.Data
{
    public enum WellKnownFolderName
    {
        MsgFolderRoot
    }

    public class FolderId
    {
        public FolderId(WellKnownFolderName folderName)
        {
            FolderName = folderName;
        }

        public FolderId(string uniqueId)
        {
            UniqueId = uniqueId;
        }

        public WellKnownFolderName? FolderName { get; private set; }

        public string UniqueId { get; private set; }
    }

    public class Folder
    {
        private readonly ExchangeService service;

        public Folder(ExchangeService service)
        {
            this.service = service;
        }

        internal Folder(ExchangeService service, FolderId id, string displayName)
        {
            this.service = service;
            Id = id;
            DisplayName = displayName;
        }

        public FolderId Id { get; private set; }

        public string DisplayName { get; set; }

        public static Folder Bind(ExchangeService service, FolderId id)
        {
            string path = service.GetFolderPath(id);
            return new Folder(service, id, id.FolderName.HasValue ? "Top of Information Store" : Path.GetFileName(path));
        }

        public void Save(FolderId parentFolderId)
        {
            string parentPath = service.GetFolderPath(parentFolderId);
            string name = DisplayName ?? "";
            foreach (char c in Path.GetInvalidFileNameChars())
            {
                name = name.Replace(c, '_');
            }
            Directory.CreateDirectory(Path.Combine(parentPath, name));
            string parentId = parentFolderId.UniqueId ?? "";
            Id = new FolderId(parentId.Length == 0 ? name : parentId + "/" + name);
            DisplayName = name;
        }
    }

    public class FolderView
    {
        public FolderView(int pageSize)
        {
            PageSize = pageSize;
        }

        public int PageSize { get; }
    }

    public class FindFoldersResults
    {
        internal FindFoldersResults(IList<Folder> folders)
        {
            Folders = new Collection<Folder>(folders);
        }

        public Collection<Folder> Folders { get; private set; }
    }
}
