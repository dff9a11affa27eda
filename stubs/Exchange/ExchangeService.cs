// Stand-in for the EWS managed client's ExchangeService (Exchange/Office 365 is not to be had): the "server" is a
// local store folder, the Url's path under the user's local application data (the host is never contacted),
// one subfolder per account, the account's password in <account>/.password.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace Microsoft.Exchange.WebServices.Data
{
    public enum ExchangeVersion
    {
        Exchange2007_SP1,
        Exchange2010,
        Exchange2010_SP1,
        Exchange2010_SP2,
        Exchange2013,
        Exchange2013_SP1
    }

    public class ExchangeService
    {
        public ExchangeService(ExchangeVersion requestedServerVersion)
        {
        }

        public ExchangeCredentials Credentials { get; set; }

        public Uri Url { get; set; }

        public FindFoldersResults FindFolders(FolderId parentFolderId, FolderView view)
        {
            string parentPath = GetFolderPath(parentFolderId);
            string parentId = parentFolderId.UniqueId ?? "";
            List<Folder> folders = new List<Folder>();
            foreach (string dir in Directory.GetDirectories(parentPath).OrderBy(d => d, StringComparer.Ordinal).Take(view.PageSize))
            {
                string name = Path.GetFileName(dir);
                folders.Add(new Folder(this, new FolderId(parentId.Length == 0 ? name : parentId + "/" + name), name));
            }
            return new FindFoldersResults(folders);
        }

        // Every request carries the credentials: the account folder when they are good, else a refusal.
        internal string GetMailboxPath()
        {
            if (Url == null)
            {
                throw new InvalidOperationException("The Url property on the ExchangeService object must be set.");
            }
            string store = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), Url.LocalPath.TrimStart('/'));
            if (!Directory.Exists(store))
            {
                throw new ServiceRequestException("The request failed. Unable to connect to the remote server");
            }
            WebCredentials credentials = Credentials as WebCredentials;
            if (credentials != null && !string.IsNullOrEmpty(credentials.UserName))
            {
                foreach (string dir in Directory.GetDirectories(store))
                {
                    if (string.Equals(Path.GetFileName(dir), credentials.UserName, StringComparison.OrdinalIgnoreCase))
                    {
                        string passwordFile = Path.Combine(dir, ".password");
                        if (File.Exists(passwordFile) && (File.ReadLines(passwordFile).FirstOrDefault() ?? "") == credentials.Password)
                        {
                            return dir;
                        }
                    }
                }
            }
            throw new ServiceRequestException("The request failed. The remote server returned an error: (401) Unauthorized.");
        }

        internal string GetFolderPath(FolderId folderId)
        {
            string mailbox = GetMailboxPath();
            if (folderId.FolderName.HasValue)
            {
                return mailbox;
            }
            string[] parts = (folderId.UniqueId ?? "").Split('/');
            if (parts.Any(p => p.Length == 0 || p == "." || p == ".."))
            {
                throw new ServiceResponseException("Id is malformed.");
            }
            string path = Path.Combine(mailbox, Path.Combine(parts));
            if (!Directory.Exists(path))
            {
                throw new ServiceResponseException("The specified object was not found in the store.");
            }
            return path;
        }
    }

    public abstract class ExchangeCredentials
    {
    }

    public class WebCredentials : ExchangeCredentials
    {
        public WebCredentials(string username, string password)
        {
            UserName = username;
            Password = password;
        }

        internal string UserName { get; private set; }

        internal string Password { get; private set; }
    }
}
