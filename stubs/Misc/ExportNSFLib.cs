// Stand-in for the Lotus Notes export library (the Notes C API can't be had): instead of an .nsf database it
// keeps what it is given in one plain text file, <destonationPath>/<store>.nsf, so a run can be checked.
using System.Collections.Generic;
using System.IO;
using System.Text;
using Aspose.Email.Mapi;

namespace NSFLibExporter
{
    public class ExportNSFLib
    {
        private StreamWriter writer;
        private string currentFolder;
        private readonly HashSet<string> folders = new HashSet<string>();

        public string destonationPath { get; set; }

        public bool initSession(string password)
        {
            return true;
        }

        public bool BasicFirstTimeInit(string storeName)
        {
            try
            {
                disconnect();
                string folder = string.IsNullOrEmpty(destonationPath) ? Directory.GetCurrentDirectory() : destonationPath;
                Directory.CreateDirectory(folder);
                writer = new StreamWriter(Path.Combine(folder, storeName + ".nsf"), false, new UTF8Encoding(false));
                folders.Clear();
                currentFolder = null;
                return true;
            }
            catch
            {
                writer = null;
                return false;
            }
        }

        public bool set_notes_folder(string folderPath)
        {
            if (writer == null)
            {
                return false;
            }
            currentFolder = folderPath ?? string.Empty;
            if (folders.Add(currentFolder))
            {
                writer.WriteLine("[folder] " + currentFolder);
            }
            return true;
        }

        public void _set_mail(MapiMessage msg)
        {
            if (currentFolder == null)
            {
                set_notes_folder(string.Empty);
            }
            string from = msg.SenderName;
            if (string.IsNullOrEmpty(from))
            {
                from = msg.SenderEmailAddress;
            }
            else if (!string.IsNullOrEmpty(msg.SenderEmailAddress) && from != msg.SenderEmailAddress)
            {
                from = from + " <" + msg.SenderEmailAddress + ">";
            }
            string body = string.IsNullOrEmpty(msg.Body) ? msg.BodyHtml : msg.Body;
            writer.WriteLine("[mail]");
            writer.WriteLine("Folder: " + currentFolder);
            writer.WriteLine("Date: " + msg.DeliveryTime.ToString("yyyy-MM-dd HH:mm:ss"));
            writer.WriteLine("From: " + from);
            writer.WriteLine("To: " + msg.DisplayTo);
            writer.WriteLine("Cc: " + msg.DisplayCc);
            writer.WriteLine("Subject: " + msg.Subject);
            writer.WriteLine("Body:");
            foreach (string line in (body ?? string.Empty).Replace("\r\n", "\n").TrimEnd('\n').Split('\n'))
            {
                writer.WriteLine("  " + line);
            }
            writer.WriteLine("[end]");
        }

        public void disconnect()
        {
            if (writer != null)
            {
                writer.Flush();
                writer.Dispose();
                writer = null;
            }
        }
    }
}
