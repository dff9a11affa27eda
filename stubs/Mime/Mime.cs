// Stand-in for LumiSoft's old MIME classes (the product compiled them into its own namespace):
// Mime reads an .eml file with MimeKit; a leading mbox envelope line ("From sender date") is skipped.
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using MK = MimeKit;

namespace BrisaFen
{
    public class Mime
    {
        private MimeEntity _mainEntity = new MimeEntity(new MK.HeaderList(), null);
        private MimeEntity[] _mimeEntities = new MimeEntity[0];
        private MimeEntity[] _attachments = new MimeEntity[0];
        private string _bodyHtml;
        private string _bodyText;

        public Mime()
        {
        }

        public MimeEntity MainEntity
        {
            get { return _mainEntity; }
        }

        public MimeEntity[] MimeEntities
        {
            get { return _mimeEntities; }
        }

        public MimeEntity[] Attachments
        {
            get { return _attachments; }
        }

        public string BodyHtml
        {
            get { return _bodyHtml; }
        }

        public string BodyText
        {
            get { return _bodyText; }
        }

        public static Mime Parse(string fileName)
        {
            byte[] bytes = File.ReadAllBytes(fileName);
            int start = 0;
            if (bytes.Length >= 5 && Encoding.ASCII.GetString(bytes, 0, 5) == "From ")
            {
                int newline = Array.IndexOf(bytes, (byte)'\n');
                start = newline < 0 ? bytes.Length : newline + 1;
            }

            MK.MimeMessage message;
            using (MemoryStream stream = new MemoryStream(bytes, start, bytes.Length - start))
            {
                message = MK.MimeMessage.Load(stream);
            }

            Mime mime = new Mime();
            mime.Load(message);
            return mime;
        }

        private void Load(MK.MimeMessage message)
        {
            List<MimeEntity> entities = new List<MimeEntity>();
            List<MimeEntity> attachments = new List<MimeEntity>();

            MimeEntity main = new MimeEntity(message.Headers, message.Body);
            entities.Add(main);
            if (main.IsAttachment)
            {
                attachments.Add(main);
            }
            AddParts(message.Body as MK.Multipart, entities, attachments);

            string html = message.HtmlBody;
            string text = message.TextBody;

            _mainEntity = main;
            _mimeEntities = entities.ToArray();
            _attachments = attachments.ToArray();
            _bodyHtml = html;
            _bodyText = text;
        }

        private static void AddParts(MK.Multipart multipart, List<MimeEntity> entities, List<MimeEntity> attachments)
        {
            if (multipart == null)
            {
                return;
            }
            foreach (MK.MimeEntity part in multipart)
            {
                MimeEntity entity = new MimeEntity(part.Headers, part);
                entities.Add(entity);
                if (entity.IsAttachment)
                {
                    attachments.Add(entity);
                }
                AddParts(part as MK.Multipart, entities, attachments);
            }
        }
    }
}
