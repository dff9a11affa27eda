// Stand-in for Aspose.Email's PST FolderInfo (Aspose is paid and not to be had): one folder of the zip-backed
// PersonalStorage; its messages go to "<folder path>/<n>.eml" in the store's file.
using System;
using System.Collections.Generic;
using Aspose.Email.Mapi;

namespace Aspose.Email.Storage.Pst
{
    public class FolderInfo
    {
        private readonly PersonalStorage _storage;
        private readonly FolderInfo _parent;
        private readonly List<FolderInfo> _folders = new List<FolderInfo>();
        private int _lastNumber;

        internal FolderInfo(PersonalStorage storage, FolderInfo parent, string displayName, string containerClass)
        {
            _storage = storage;
            _parent = parent;
            DisplayName = displayName;
            ContainerClass = containerClass;
            if (parent == null)
            {
                EntryPath = string.Empty;
            }
            else
            {
                string segment = displayName.Replace("%", "%25").Replace("/", "%2F").Replace("\\", "%5C");
                EntryPath = parent._parent == null ? segment : parent.EntryPath + "/" + segment;
            }
        }

        public string DisplayName { get; private set; }

        public string ContainerClass { get; private set; }

        internal string EntryPath { get; private set; }

        public IEnumerable<FolderInfo> EnumerateFolders()
        {
            return _folders.ToArray();
        }

        public FolderInfo AddSubFolder(string name)
        {
            return AddSubFolder(name, "IPF.Note");
        }

        public FolderInfo AddSubFolder(string name, string containerClass)
        {
            if (string.IsNullOrEmpty(name))
            {
                throw new ArgumentException("A folder needs a name.", "name");
            }
            if (!_storage.Writable)
            {
                throw new InvalidOperationException("The storage was opened read-only.");
            }
            foreach (FolderInfo folder in _folders)
            {
                if (folder.DisplayName == name)
                {
                    throw new InvalidOperationException("A folder named \"" + name + "\" already exists in \"" + RetrieveFullPath() + "\".");
                }
            }
            return Attach(name, string.IsNullOrEmpty(containerClass) ? "IPF.Note" : containerClass);
        }

        public void AddMessage(MapiMessage message)
        {
            if (message == null)
            {
                throw new ArgumentNullException("message");
            }
            if (!_storage.Writable)
            {
                throw new InvalidOperationException("The storage was opened read-only.");
            }
            _lastNumber++;
            string entryName = _lastNumber + ".eml";
            _storage.WriteMessage(EntryPath.Length == 0 ? entryName : EntryPath + "/" + entryName, message);
        }

        public string RetrieveFullPath()
        {
            if (_parent == null)
            {
                return "\\";
            }
            string parentPath = _parent.RetrieveFullPath();
            return (parentPath == "\\" ? parentPath : parentPath + "\\") + DisplayName;
        }

        internal FolderInfo Attach(string name, string containerClass)
        {
            FolderInfo folder = new FolderInfo(_storage, this, name, containerClass);
            _folders.Add(folder);
            return folder;
        }

        internal void CountMessage(int number)
        {
            _lastNumber = Math.Max(_lastNumber, number);
        }
    }
}
