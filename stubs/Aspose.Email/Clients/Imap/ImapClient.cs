// Stand-in for Aspose.Email's ImapClient, ImapFolderInfo and ImapFolderInfoCollection (Aspose is paid and not
// to be had): the IMAP work is done by MailKit; folder names are full paths with the server's separator.
using System;
using System.Collections;
using System.Collections.Generic;
using MailKit;
using MailKit.Security;
using MimeKit;
using MailKitImap = MailKit.Net.Imap;

namespace Aspose.Email.Clients.Imap
{
    public class ImapFolderInfo
    {
        internal ImapFolderInfo(string name)
        {
            Name = name;
        }

        public string Name { get; private set; }
    }

    public class ImapFolderInfoCollection : IEnumerable<ImapFolderInfo>
    {
        private readonly List<ImapFolderInfo> _folders = new List<ImapFolderInfo>();

        internal void Add(ImapFolderInfo folder)
        {
            _folders.Add(folder);
        }

        public int Count
        {
            get { return _folders.Count; }
        }

        public IEnumerator<ImapFolderInfo> GetEnumerator()
        {
            return _folders.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }

    public class ImapClient
    {
        private MailKitImap.ImapClient _client;

        public string Host { get; set; }

        public string Username { get; set; }

        public string Password { get; set; }

        public int Port { get; set; }

        public SecurityOptions SecurityOptions { get; set; }

        public ImapFolderInfo CurrentFolder { get; private set; }

        public ImapFolderInfoCollection ListFolders()
        {
            MailKitImap.ImapClient client = Connected();
            ImapFolderInfoCollection folders = new ImapFolderInfoCollection();
            HashSet<string> seen = new HashSet<string>();
            if (seen.Add(client.Inbox.FullName))
            {
                folders.Add(new ImapFolderInfo(client.Inbox.FullName));
            }
            foreach (FolderNamespace space in client.PersonalNamespaces)
            {
                foreach (IMailFolder folder in client.GetFolders(space))
                {
                    if (seen.Add(folder.FullName))
                    {
                        folders.Add(new ImapFolderInfo(folder.FullName));
                    }
                }
            }
            return folders;
        }

        public bool ExistFolder(string name)
        {
            MailKitImap.ImapClient client = Connected();
            try
            {
                client.GetFolder(name);
                return true;
            }
            catch (FolderNotFoundException)
            {
                return false;
            }
        }

        public void CreateFolder(string name)
        {
            MailKitImap.ImapClient client = Connected();
            IMailFolder root = client.GetFolder(client.PersonalNamespaces[0]);
            char separator = root.DirectorySeparator;
            int last = name.LastIndexOf(separator);
            IMailFolder parent = root;
            if (last > 0)
            {
                string parentName = name.Substring(0, last);
                if (!ExistFolder(parentName))
                {
                    CreateFolder(parentName);
                }
                parent = client.GetFolder(parentName);
            }
            parent.Create(name.Substring(last + 1), true);
        }

        public ImapFolderInfo GetFolderInfo(string name)
        {
            return new ImapFolderInfo(Connected().GetFolder(name).FullName);
        }

        public void SelectFolder(string name)
        {
            IMailFolder folder = Connected().GetFolder(name);
            folder.Open(FolderAccess.ReadWrite);
            CurrentFolder = new ImapFolderInfo(folder.FullName);
        }

        public void SubscribeFolder(string name)
        {
            Connected().GetFolder(name).Subscribe();
        }

        public void AppendMessage(string folderName, string emlFilePath)
        {
            IMailFolder folder = Connected().GetFolder(folderName);
            MimeMessage message = MimeMessage.Load(emlFilePath);
            AppendRequest request = new AppendRequest(message, MessageFlags.None);
            if (message.Date != DateTimeOffset.MinValue)
            {
                request.InternalDate = message.Date;
            }
            folder.Append(request);
        }

        // Connects and logs in on first use (and again after a dropped connection).
        private MailKitImap.ImapClient Connected()
        {
            if (_client == null)
            {
                _client = new MailKitImap.ImapClient();
            }
            if (!_client.IsConnected)
            {
                _client.Connect(Host, Port, SocketOptions());
            }
            if (!_client.IsAuthenticated)
            {
                _client.Authenticate(Username ?? string.Empty, Password ?? string.Empty);
            }
            return _client;
        }

        private SecureSocketOptions SocketOptions()
        {
            switch (SecurityOptions)
            {
                case SecurityOptions.None:
                    return SecureSocketOptions.None;
                case SecurityOptions.SslOnConnect:
                case SecurityOptions.TlsOnConnect:
                    return SecureSocketOptions.SslOnConnect;
                case SecurityOptions.StartTls:
                    return SecureSocketOptions.StartTls;
                default:
                    return SecureSocketOptions.Auto;
            }
        }
    }
}
