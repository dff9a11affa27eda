// Stand-in for Aspose.Email's MapiMessage (Aspose is paid and not to be had): an e-mail read by MimeKit,
// saved as Outlook .msg through MsgKit or as EML, EMLX, HTML or MHTML.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Security;
using System.Text;
using System.Text.RegularExpressions;
using MimeKit;
using MimeKit.Text;

namespace Aspose.Email.Mapi
{
    public class MapiMessage
    {
        private readonly MimeMessage _message;

        private MapiMessage(MimeMessage message)
        {
            _message = message;
            MessageClass = "IPM.Note";
            Subject = message.Subject ?? string.Empty;
            DeliveryTime = message.Date == DateTimeOffset.MinValue ? DateTime.MinValue : message.Date.LocalDateTime;
            MailboxAddress sender = message.From.Mailboxes.FirstOrDefault();
            if (sender != null)
            {
                SenderEmailAddress = sender.Address;
                SenderName = string.IsNullOrEmpty(sender.Name) ? sender.Address : sender.Name;
            }
            else
            {
                SenderEmailAddress = string.Empty;
                SenderName = string.Empty;
            }
            DisplayTo = string.Join("; ", message.To.Mailboxes.Select(m => m.Address));
            DisplayCc = string.Join("; ", message.Cc.Mailboxes.Select(m => m.Address));
            BodyHtml = message.HtmlBody;
            Body = message.TextBody ?? HtmlToText(BodyHtml);
        }

        public DateTime DeliveryTime { get; }

        public string Subject { get; }

        public string MessageClass { get; }

        public string SenderName { get; }

        public string SenderEmailAddress { get; }

        public string DisplayTo { get; }

        public string DisplayCc { get; }

        public string Body { get; }

        public string BodyHtml { get; }

        public static MapiMessage FromMailMessage(MailMessage message)
        {
            if (message == null)
            {
                throw new ArgumentNullException("message");
            }
            return new MapiMessage(message.Message);
        }

        public void Save(string path)
        {
            MsgKit.Sender sender = new MsgKit.Sender(SenderEmailAddress, SenderName);
            using (MsgKit.Email email = new MsgKit.Email(sender, Subject))
            {
                foreach (MailboxAddress to in _message.To.Mailboxes)
                {
                    email.Recipients.AddTo(to.Address, to.Name ?? string.Empty);
                }
                foreach (MailboxAddress cc in _message.Cc.Mailboxes)
                {
                    email.Recipients.AddCc(cc.Address, cc.Name ?? string.Empty);
                }
                foreach (MailboxAddress bcc in _message.Bcc.Mailboxes)
                {
                    email.Recipients.AddBcc(bcc.Address, bcc.Name ?? string.Empty);
                }
                email.Subject = Subject;
                email.BodyText = Body;
                if (BodyHtml != null)
                {
                    email.BodyHtml = BodyHtml;
                }
                if (_message.Date != DateTimeOffset.MinValue)
                {
                    email.SentOn = _message.Date.UtcDateTime;
                    email.ReceivedOn = _message.Date.UtcDateTime;
                }
                if (!string.IsNullOrEmpty(_message.MessageId))
                {
                    email.InternetMessageId = "<" + _message.MessageId + ">";
                }
                HashSet<string> names = new HashSet<string>(StringComparer.OrdinalIgnoreCase);
                foreach (MimeEntity part in AttachedParts())
                {
                    MemoryStream data = new MemoryStream();
                    WriteContent(part, data);
                    data.Position = 0;
                    string name = UniqueName(names, AttachmentName(part));
                    if (IsInline(part))
                    {
                        email.Attachments.Add(data, name, -1, true, part.ContentId);
                    }
                    else
                    {
                        email.Attachments.Add(data, name);
                    }
                }
                email.Save(path);
            }
        }

        public void Save(string path, SaveOptions options)
        {
            if (options == null)
            {
                throw new ArgumentNullException("options");
            }
            switch (options.SaveType.Format)
            {
                case SaveFormat.Eml:
                    using (FileStream stream = File.Create(path))
                    {
                        WriteMime(stream);
                    }
                    break;
                case SaveFormat.Emlx:
                    SaveEmlx(path);
                    break;
                case SaveFormat.Html:
                    File.WriteAllText(path, HtmlPage(false), new UTF8Encoding(false));
                    break;
                case SaveFormat.MHtml:
                    SaveMHtml(path);
                    break;
            }
        }

        internal void WriteMime(Stream stream)
        {
            _message.WriteTo(Format(NewLineFormat.Dos), stream);
        }

        private void SaveEmlx(string path)
        {
            MemoryStream mime = new MemoryStream();
            _message.WriteTo(Format(NewLineFormat.Unix), mime);
            long flags = 1 | (Math.Min(AttachedParts().Count(p => !IsInline(p)), 63) << 10);
            long received = _message.Date == DateTimeOffset.MinValue ? 0 : _message.Date.ToUnixTimeSeconds();
            string plist =
                "<?xml version=\"1.0\" encoding=\"UTF-8\"?>\n" +
                "<!DOCTYPE plist PUBLIC \"-//Apple//DTD PLIST 1.0//EN\" \"http://www.apple.com/DTDs/PropertyList-1.0.dtd\">\n" +
                "<plist version=\"1.0\">\n" +
                "<dict>\n" +
                "\t<key>date-received</key>\n" +
                "\t<integer>" + received + "</integer>\n" +
                "\t<key>flags</key>\n" +
                "\t<integer>" + flags + "</integer>\n" +
                "\t<key>subject</key>\n" +
                "\t<string>" + SecurityElement.Escape(Subject) + "</string>\n" +
                "</dict>\n" +
                "</plist>\n";
            using (FileStream stream = File.Create(path))
            {
                byte[] count = Encoding.ASCII.GetBytes(mime.Length + "\n");
                stream.Write(count, 0, count.Length);
                mime.Position = 0;
                mime.CopyTo(stream);
                byte[] trailer = Encoding.UTF8.GetBytes(plist);
                stream.Write(trailer, 0, trailer.Length);
            }
        }

        private void SaveMHtml(string path)
        {
            MimeMessage page = new MimeMessage();
            page.From.AddRange(_message.From);
            page.To.AddRange(_message.To);
            page.Cc.AddRange(_message.Cc);
            page.Subject = Subject;
            if (_message.Date != DateTimeOffset.MinValue)
            {
                page.Date = _message.Date;
            }
            Multipart related = new Multipart("related");
            related.ContentType.Parameters.Add("type", "text/html");
            TextPart html = new TextPart(TextFormat.Html);
            html.SetText(Encoding.UTF8, HtmlPage(true));
            related.Add(html);
            foreach (MimeEntity part in AttachedParts().Where(IsInline))
            {
                related.Add(part);
            }
            page.Body = related;
            using (FileStream stream = File.Create(path))
            {
                page.WriteTo(Format(NewLineFormat.Dos), stream);
            }
        }

        private string HtmlPage(bool keepContentIds)
        {
            StringBuilder page = new StringBuilder();
            page.Append("<!DOCTYPE html>\r\n<html>\r\n<head>\r\n<meta charset=\"utf-8\">\r\n<title>");
            page.Append(WebUtility.HtmlEncode(Subject));
            page.Append("</title>\r\n</head>\r\n<body>\r\n<table style=\"font-family: sans-serif; font-size: 10pt\">\r\n");
            HeaderRow(page, "From", _message.From.ToString());
            HeaderRow(page, "To", _message.To.ToString());
            if (_message.Cc.Count > 0)
            {
                HeaderRow(page, "Cc", _message.Cc.ToString());
            }
            HeaderRow(page, "Date", DeliveryTime == DateTime.MinValue ? string.Empty : DeliveryTime.ToString("yyyy-MM-dd HH:mm:ss"));
            HeaderRow(page, "Subject", Subject);
            string[] attachments = AttachedParts().Where(p => !IsInline(p)).Select(AttachmentName).ToArray();
            if (attachments.Length > 0)
            {
                HeaderRow(page, "Attachments", string.Join("; ", attachments));
            }
            page.Append("</table>\r\n<hr>\r\n");
            if (BodyHtml != null)
            {
                Match inner = Regex.Match(BodyHtml, @"<body[^>]*>(.*)</body\s*>", RegexOptions.Singleline | RegexOptions.IgnoreCase);
                string body = inner.Success ? inner.Groups[1].Value : BodyHtml;
                if (!keepContentIds)
                {
                    foreach (MimePart part in AttachedParts().Where(IsInline).OfType<MimePart>())
                    {
                        MemoryStream data = new MemoryStream();
                        WriteContent(part, data);
                        string uri = "data:" + part.ContentType.MimeType + ";base64," + Convert.ToBase64String(data.ToArray());
                        body = body.Replace("cid:" + part.ContentId, uri);
                    }
                }
                page.Append(body);
            }
            else
            {
                page.Append("<pre style=\"white-space: pre-wrap; font-family: inherit\">");
                page.Append(WebUtility.HtmlEncode(Body ?? string.Empty));
                page.Append("</pre>");
            }
            page.Append("\r\n</body>\r\n</html>\r\n");
            return page.ToString();
        }

        private static void HeaderRow(StringBuilder page, string name, string value)
        {
            page.Append("<tr><td style=\"vertical-align: top\"><b>").Append(name).Append(":</b></td><td>");
            page.Append(WebUtility.HtmlEncode(value ?? string.Empty)).Append("</td></tr>\r\n");
        }

        // The parts that are not the message text: attachments, attached messages and inline images.
        private IEnumerable<MimeEntity> AttachedParts()
        {
            foreach (MimeEntity entity in _message.BodyParts)
            {
                if (entity is MessagePart || entity.IsAttachment || !(entity is TextPart))
                {
                    yield return entity;
                }
            }
        }

        private static bool IsInline(MimeEntity part)
        {
            return !part.IsAttachment && part is MimePart && !string.IsNullOrEmpty(part.ContentId);
        }

        private static void WriteContent(MimeEntity part, Stream output)
        {
            MessagePart attached = part as MessagePart;
            if (attached != null)
            {
                if (attached.Message != null)
                {
                    attached.Message.WriteTo(output);
                }
                return;
            }
            MimePart mimePart = (MimePart)part;
            if (mimePart.Content != null)
            {
                mimePart.Content.DecodeTo(output);
            }
        }

        private static string AttachmentName(MimeEntity part)
        {
            string name = part.ContentDisposition != null ? part.ContentDisposition.FileName : null;
            if (string.IsNullOrEmpty(name))
            {
                name = part.ContentType.Name;
            }
            MessagePart attached = part as MessagePart;
            if (string.IsNullOrEmpty(name) && attached != null && attached.Message != null)
            {
                name = (string.IsNullOrEmpty(attached.Message.Subject) ? "message" : attached.Message.Subject) + ".eml";
            }
            if (string.IsNullOrEmpty(name))
            {
                string extension;
                if (!MimeTypes.TryGetExtension(part.ContentType.MimeType, out extension))
                {
                    extension = ".dat";
                }
                name = "attachment" + extension;
            }
            foreach (char c in Path.GetInvalidFileNameChars())
            {
                name = name.Replace(c, '_');
            }
            return name;
        }

        private static string UniqueName(HashSet<string> names, string name)
        {
            string unique = name;
            for (int n = 2; !names.Add(unique); n++)
            {
                unique = Path.GetFileNameWithoutExtension(name) + " (" + n + ")" + Path.GetExtension(name);
            }
            return unique;
        }

        private static FormatOptions Format(NewLineFormat newLine)
        {
            FormatOptions options = FormatOptions.Default.Clone();
            options.NewLineFormat = newLine;
            return options;
        }

        private static string HtmlToText(string html)
        {
            if (html == null)
            {
                return string.Empty;
            }
            StringBuilder text = new StringBuilder();
            HtmlTokenizer tokenizer = new HtmlTokenizer(new StringReader(html));
            HtmlToken token;
            int skip = 0;
            while (tokenizer.ReadNextToken(out token))
            {
                if (token.Kind == HtmlTokenKind.Tag)
                {
                    HtmlTagToken tag = (HtmlTagToken)token;
                    if (tag.Id == HtmlTagId.Script || tag.Id == HtmlTagId.Style || tag.Id == HtmlTagId.Head)
                    {
                        skip = tag.IsEndTag ? Math.Max(skip - 1, 0) : skip + 1;
                    }
                    else if (tag.Id == HtmlTagId.Br || (tag.IsEndTag && IsBlock(tag.Id)))
                    {
                        text.Append("\r\n");
                    }
                }
                else if (token.Kind == HtmlTokenKind.Data && skip == 0)
                {
                    text.Append(Regex.Replace(((HtmlDataToken)token).Data, @"\s+", " "));
                }
            }
            return Regex.Replace(text.ToString(), @"[ \t]*\r\n[ \t]*", "\r\n").Trim();
        }

        private static bool IsBlock(HtmlTagId id)
        {
            return id == HtmlTagId.P || id == HtmlTagId.Div || id == HtmlTagId.TR || id == HtmlTagId.LI
                || id == HtmlTagId.H1 || id == HtmlTagId.H2 || id == HtmlTagId.H3 || id == HtmlTagId.H4
                || id == HtmlTagId.H5 || id == HtmlTagId.H6 || id == HtmlTagId.Table || id == HtmlTagId.BlockQuote
                || id == HtmlTagId.Pre;
        }
    }
}
