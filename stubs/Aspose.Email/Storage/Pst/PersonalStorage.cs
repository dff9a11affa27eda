// Stand-in for Aspose.Email's PersonalStorage (Aspose is paid and not to be had; nothing else writes PST):
// the folder tree and its messages in one zip file, "<folder path>/<n>.eml" plus store.xml for the folders.
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Text;
using System.Xml;

namespace Aspose.Email.Storage.Pst
{
    public enum FileFormatVersion
    {
        Ansi,
        Unicode
    }

    public enum StandardIpmFolder
    {
        Appointments,
        Contacts,
        DeletedItems,
        Drafts,
        Inbox,
        Journal,
        Notes,
        Outbox,
        SentItems,
        Tasks
    }

    public class MessageStore
    {
        internal MessageStore(string displayName)
        {
            DisplayName = displayName;
        }

        public string DisplayName { get; private set; }

        public void ChangeDisplayName(string displayName)
        {
            DisplayName = displayName ?? string.Empty;
        }
    }

    public class PersonalStorage : IDisposable
    {
        private const string StoreEntry = "store.xml";

        private readonly string _path;
        private readonly FileFormatVersion _version;
        private ZipArchive _archive;

        private PersonalStorage(string path, FileFormatVersion version)
        {
            _path = path;
            _version = version;
            Store = new MessageStore(Path.GetFileNameWithoutExtension(path));
            RootFolder = new FolderInfo(this, null, string.Empty, string.Empty);
        }

        public MessageStore Store { get; private set; }

        public FolderInfo RootFolder { get; private set; }

        public static PersonalStorage Create(string path, FileFormatVersion version)
        {
            PersonalStorage storage = new PersonalStorage(path, version);
            string directory = Path.GetDirectoryName(storage._path);
            if (!string.IsNullOrEmpty(directory))
            {
                Directory.CreateDirectory(directory);
            }
            storage._archive = new ZipArchive(new FileStream(storage._path, FileMode.Create), ZipArchiveMode.Create, false, Encoding.UTF8);
            return storage;
        }

        public static PersonalStorage FromFile(string path, bool writable)
        {
            PersonalStorage storage;
            using (ZipArchive old = OpenRead(path))
            {
                storage = Read(path, old);
            }
            if (writable)
            {
                // A zip can only be added to by writing it again: copy the messages into a fresh one.
                string previous = path + "." + Guid.NewGuid().ToString("N") + ".tmp";
                File.Move(path, previous);
                try
                {
                    storage._archive = new ZipArchive(new FileStream(path, FileMode.Create), ZipArchiveMode.Create, false, Encoding.UTF8);
                    using (ZipArchive old = OpenRead(previous))
                    {
                        foreach (ZipArchiveEntry entry in old.Entries)
                        {
                            if (entry.FullName == StoreEntry)
                            {
                                continue;
                            }
                            using (Stream input = entry.Open())
                            using (Stream output = storage._archive.CreateEntry(entry.FullName).Open())
                            {
                                input.CopyTo(output);
                            }
                        }
                    }
                    File.Delete(previous);
                }
                catch
                {
                    if (storage._archive != null)
                    {
                        storage._archive.Dispose();
                    }
                    File.Delete(path);
                    File.Move(previous, path);
                    throw;
                }
            }
            return storage;
        }

        public FolderInfo CreatePredefinedFolder(string name, StandardIpmFolder kind)
        {
            foreach (FolderInfo folder in RootFolder.EnumerateFolders())
            {
                if (folder.DisplayName == name)
                {
                    return folder;
                }
            }
            return RootFolder.AddSubFolder(name, ContainerClassOf(kind));
        }

        public void Dispose()
        {
            if (_archive == null)
            {
                return;
            }
            ZipArchiveEntry entry = _archive.CreateEntry(StoreEntry);
            using (XmlWriter writer = XmlWriter.Create(entry.Open(), new XmlWriterSettings { Indent = true, Encoding = new UTF8Encoding(false) }))
            {
                writer.WriteStartElement("store");
                writer.WriteAttributeString("displayName", Store.DisplayName);
                writer.WriteAttributeString("format", _version.ToString());
                WriteFolders(writer, RootFolder);
                writer.WriteEndElement();
            }
            _archive.Dispose();
            _archive = null;
        }

        internal bool Writable
        {
            get { return _archive != null; }
        }

        internal void WriteMessage(string entryName, Mapi.MapiMessage message)
        {
            using (Stream stream = _archive.CreateEntry(entryName).Open())
            {
                message.WriteMime(stream);
            }
        }

        private static void WriteFolders(XmlWriter writer, FolderInfo parent)
        {
            foreach (FolderInfo folder in parent.EnumerateFolders())
            {
                writer.WriteStartElement("folder");
                writer.WriteAttributeString("path", folder.EntryPath);
                writer.WriteAttributeString("class", folder.ContainerClass);
                writer.WriteEndElement();
                WriteFolders(writer, folder);
            }
        }

        private static PersonalStorage Read(string path, ZipArchive archive)
        {
            PersonalStorage storage = new PersonalStorage(path, FileFormatVersion.Unicode);
            Dictionary<string, FolderInfo> folders = new Dictionary<string, FolderInfo>();
            folders[string.Empty] = storage.RootFolder;
            ZipArchiveEntry store = archive.GetEntry(StoreEntry);
            if (store != null)
            {
                XmlDocument document = new XmlDocument();
                using (Stream stream = store.Open())
                {
                    document.Load(stream);
                }
                storage.Store.ChangeDisplayName(document.DocumentElement.GetAttribute("displayName"));
                foreach (XmlElement element in document.DocumentElement.GetElementsByTagName("folder"))
                {
                    FindFolder(folders, element.GetAttribute("path"), element.GetAttribute("class"));
                }
            }
            foreach (ZipArchiveEntry entry in archive.Entries)
            {
                if (entry.FullName == StoreEntry || !entry.FullName.EndsWith(".eml", StringComparison.OrdinalIgnoreCase))
                {
                    continue;
                }
                int slash = entry.FullName.LastIndexOf('/');
                FolderInfo folder = FindFolder(folders, slash < 0 ? string.Empty : entry.FullName.Substring(0, slash), null);
                int number;
                if (int.TryParse(Path.GetFileNameWithoutExtension(entry.Name), out number))
                {
                    folder.CountMessage(number);
                }
            }
            return storage;
        }

        private static FolderInfo FindFolder(Dictionary<string, FolderInfo> folders, string entryPath, string containerClass)
        {
            FolderInfo folder;
            if (folders.TryGetValue(entryPath, out folder))
            {
                return folder;
            }
            int slash = entryPath.LastIndexOf('/');
            FolderInfo parent = FindFolder(folders, slash < 0 ? string.Empty : entryPath.Substring(0, slash), null);
            string name = Uri.UnescapeDataString(entryPath.Substring(slash + 1));
            folder = parent.Attach(name, string.IsNullOrEmpty(containerClass) ? "IPF.Note" : containerClass);
            folders[entryPath] = folder;
            return folder;
        }

        private static ZipArchive OpenRead(string path)
        {
            return new ZipArchive(new FileStream(path, FileMode.Open, FileAccess.Read, FileShare.Read), ZipArchiveMode.Read, false, Encoding.UTF8);
        }

        private static string ContainerClassOf(StandardIpmFolder kind)
        {
            switch (kind)
            {
                case StandardIpmFolder.Appointments:
                    return "IPF.Appointment";
                case StandardIpmFolder.Contacts:
                    return "IPF.Contact";
                case StandardIpmFolder.Journal:
                    return "IPF.Journal";
                case StandardIpmFolder.Notes:
                    return "IPF.StickyNote";
                case StandardIpmFolder.Tasks:
                    return "IPF.Task";
                default:
                    return "IPF.Note";
            }
        }
    }
}
