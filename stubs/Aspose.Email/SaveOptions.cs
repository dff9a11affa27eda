// Stand-in for Aspose.Email's SaveOptions and MailMessageSaveType (Aspose is paid and not to be had):
// which file format MapiMessage.Save(path, options) writes.
namespace Aspose.Email
{
    internal enum SaveFormat
    {
        Eml,
        Emlx,
        Html,
        MHtml
    }

    public sealed class MailMessageSaveType
    {
        private MailMessageSaveType(SaveFormat format)
        {
            Format = format;
        }

        internal SaveFormat Format { get; private set; }

        public static MailMessageSaveType EmlFormat { get; } = new MailMessageSaveType(SaveFormat.Eml);

        public static MailMessageSaveType EmlxFormat { get; } = new MailMessageSaveType(SaveFormat.Emlx);

        public static MailMessageSaveType HtmlFormat { get; } = new MailMessageSaveType(SaveFormat.Html);

        public static MailMessageSaveType MHtmlFormat { get; } = new MailMessageSaveType(SaveFormat.MHtml);
    }

    public class SaveOptions
    {
        private SaveOptions(MailMessageSaveType saveType)
        {
            SaveType = saveType;
        }

        internal MailMessageSaveType SaveType { get; private set; }

        public static SaveOptions DefaultEml
        {
            get { return new SaveOptions(MailMessageSaveType.EmlFormat); }
        }

        public static SaveOptions CreateSaveOptions(MailMessageSaveType saveType)
        {
            return new SaveOptions(saveType);
        }
    }
}
