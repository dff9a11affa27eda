// Stand-in for Aspose.Email's MailMessage (Aspose is paid and not to be had): one MIME message, held by MimeKit.
using MimeKit;

namespace Aspose.Email
{
    public class MailMessage
    {
        internal MailMessage(MimeMessage message)
        {
            Message = message;
        }

        internal MimeMessage Message { get; private set; }

        public static MailMessage Load(string path)
        {
            return new MailMessage(MimeMessage.Load(path));
        }
    }
}
