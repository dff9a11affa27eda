// Stand-in for the EWS managed client's EmailMessage, MimeContent and extended properties: saving a message writes
// its MIME content as a new .eml file into the folder's directory in the local store. As on Exchange, an item saved
// without message flags (PidTagMessageFlags) or with MSGFLAG_UNSENT is a draft: its file starts with "X-Unsent: 1".
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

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

    public enum MapiPropertyType
    {
        Integer
    }

    public class ExtendedPropertyDefinition
    {
        public ExtendedPropertyDefinition(int tag, MapiPropertyType mapiType)
        {
            Tag = tag;
        }

        public int Tag { get; }
    }

    public class EmailMessage
    {
        private const int MessageFlags = 0x0E07;
        private const int Unsent = 0x8;
        private readonly ExchangeService service;
        private readonly Dictionary<int, object> properties = new Dictionary<int, object>();

        public EmailMessage(ExchangeService service)
        {
            this.service = service;
        }

        public MimeContent MimeContent { get; set; }

        public void SetExtendedProperty(ExtendedPropertyDefinition definition, object value)
        {
            properties[definition.Tag] = value;
        }

        public void Save(FolderId parentFolderId)
        {
            if (MimeContent == null || MimeContent.Content == null)
            {
                throw new InvalidOperationException("The message has no MIME content.");
            }
            string folderPath = service.GetFolderPath(parentFolderId);
            object flags;
            bool draft = !properties.TryGetValue(MessageFlags, out flags) || (Convert.ToInt32(flags) & Unsent) != 0;
            using (FileStream file = File.Create(Path.Combine(folderPath, Guid.NewGuid().ToString("N") + ".eml")))
            {
                if (draft)
                {
                    byte[] header = Encoding.ASCII.GetBytes("X-Unsent: 1\r\n");
                    file.Write(header, 0, header.Length);
                }
                file.Write(MimeContent.Content, 0, MimeContent.Content.Length);
            }
        }
    }
}
