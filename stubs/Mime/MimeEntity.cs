// Stand-in for LumiSoft's MimeEntity: one entity of a parsed message (its own headers and content), on MimeKit.
using System;
using System.IO;
using MK = MimeKit;

namespace BrisaFen
{
    public class MimeEntity
    {
        private readonly MK.HeaderList _headers;
        private readonly MK.MimeEntity _body;

        internal MimeEntity(MK.HeaderList headers, MK.MimeEntity body)
        {
            _headers = headers;
            _body = body;
        }

        public AddressList From
        {
            get { return GetAddresses(MK.HeaderId.From); }
        }

        public AddressList To
        {
            get { return GetAddresses(MK.HeaderId.To); }
        }

        public AddressList Cc
        {
            get { return GetAddresses(MK.HeaderId.Cc); }
        }

        public AddressList Bcc
        {
            get { return GetAddresses(MK.HeaderId.Bcc); }
        }

        public string Subject
        {
            get { return _headers[MK.HeaderId.Subject]; }
        }

        public DateTime Date
        {
            get
            {
                string value = _headers[MK.HeaderId.Date];
                DateTimeOffset date;
                if (value != null && MK.Utils.DateUtils.TryParse(value, out date))
                {
                    return date.LocalDateTime;
                }
                return DateTime.MinValue;
            }
        }

        public string ContentDisposition_FileName
        {
            get
            {
                if (_body == null || _body.ContentDisposition == null)
                {
                    return null;
                }
                return _body.ContentDisposition.FileName;
            }
        }

        public string ContentType_Name
        {
            get { return _body == null ? null : _body.ContentType.Name; }
        }

        public byte[] Data
        {
            get
            {
                MK.MimePart part = _body as MK.MimePart;
                if (part != null)
                {
                    using (MemoryStream stream = new MemoryStream())
                    {
                        if (part.Content != null)
                        {
                            part.Content.DecodeTo(stream);
                        }
                        return stream.ToArray();
                    }
                }
                return EmbeddedMessage();
            }
        }

        public byte[] DataEncoded
        {
            get
            {
                MK.MimePart part = _body as MK.MimePart;
                if (part != null)
                {
                    using (MemoryStream stream = new MemoryStream())
                    {
                        if (part.Content != null)
                        {
                            part.Content.WriteTo(stream);
                        }
                        return stream.ToArray();
                    }
                }
                return EmbeddedMessage();
            }
        }

        internal bool IsAttachment
        {
            get
            {
                if (_body == null || _body is MK.Multipart)
                {
                    return false;
                }
                return _body.IsAttachment || ContentDisposition_FileName != null || ContentType_Name != null;
            }
        }

        private byte[] EmbeddedMessage()
        {
            MK.MessagePart messagePart = _body as MK.MessagePart;
            if (messagePart == null || messagePart.Message == null)
            {
                return null;
            }
            using (MemoryStream stream = new MemoryStream())
            {
                messagePart.Message.WriteTo(stream);
                return stream.ToArray();
            }
        }

        private AddressList GetAddresses(MK.HeaderId id)
        {
            if (!_headers.Contains(id))
            {
                return null;
            }
            MK.InternetAddressList list = new MK.InternetAddressList();
            foreach (MK.Header header in _headers)
            {
                MK.InternetAddressList parsed;
                if (header.Id == id && MK.InternetAddressList.TryParse(header.RawValue, out parsed))
                {
                    list.AddRange(parsed);
                }
            }
            return new AddressList(list.Mailboxes);
        }
    }
}
