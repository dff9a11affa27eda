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
            CharacterSet = characterSet;
            Content = content;
        }

        public string CharacterSet { get; set; }

        public byte[] Content { get; set; }
    }

    public class EmailMessage
    {
        private readonly ExchangeService service;
        private bool saved;

        public EmailMessage(ExchangeService service)
        {
            this.service = service;
        }

        public MimeContent MimeContent { get; set; }

        public void Save(FolderId parentFolderId)
        {
            if (saved)
            {
                throw new InvalidOperationException("This message has already been saved.");
            }
            if (MimeContent == null || MimeContent.Content == null)
            {
                throw new InvalidOperationException("The message has no MIME content.");
            }
            string folderPath = service.GetFolderPath(parentFolderId);
            File.WriteAllBytes(Path.Combine(folderPath, Guid.NewGuid().ToString("N") + ".eml"), MimeContent.Content);
            saved = true;
        }
    }
}
