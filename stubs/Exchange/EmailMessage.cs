// Stand-in for the EWS managed client's EmailMessage and MimeContent: saving a message writes its MIME content
// as a new .eml file into the folder's directory in the local store.
using System;
using System.IO;

namespace Microsoft.Exchange.WebServices.Data
{
    public class MimeContent
    {
        public MimeContent(string characterSet, byte[] content)
        {
            Content = content;
        }

        public byte[] Content { get; }
    }

    public class EmailMessage
    {
        private readonly ExchangeService service;

        public EmailMessage(ExchangeService service)
        {
            this.service = service;
        }

        public MimeContent MimeContent { get; set; }

        public void Save(FolderId parentFolderId)
        {
            if (MimeContent == null || MimeContent.Content == null)
            {
                throw new InvalidOperationException("The message has no MIME content.");
            }
            string folderPath = service.GetFolderPath(parentFolderId);
            File.WriteAllBytes(Path.Combine(folderPath, Guid.NewGuid().ToString("N") + ".eml"), MimeContent.Content);
        }
    }
}
