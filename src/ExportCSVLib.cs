// Writes the messages of one mail folder as rows of <folderPath>/<folderName>.csv (UTF-8).
using System;
using System.IO;
using System.Text;
using Aspose.Email.Mapi;

namespace MBOXConverter
{
    public class ExportCSVLib
    {
        private StreamWriter writer;

        public string destonationPath { get; set; }

        public string folderPath { get; set; }

        public bool CSVOpen(string folderName)
        {
            try
            {
                writer = new StreamWriter(Path.Combine(folderPath, folderName + ".csv"), true, new UTF8Encoding(true));
                return true;
            }
            catch
            {
                writer = null;
                return false;
            }
        }

        public void WriteCSVHeader()
        {
            WriteRow("No", "Date", "From", "To", "Cc", "Subject", "Body");
        }

        public void WriteMailRecord(MapiMessage msg, int index)
        {
            string from = msg.SenderName;
            if (string.IsNullOrEmpty(from))
            {
                from = msg.SenderEmailAddress;
            }
            else if (!string.IsNullOrEmpty(msg.SenderEmailAddress) && from != msg.SenderEmailAddress)
            {
                from = from + " <" + msg.SenderEmailAddress + ">";
            }
            WriteRow((index + 1).ToString(), msg.DeliveryTime.ToString("yyyy-MM-dd HH:mm:ss"), from, msg.DisplayTo, msg.DisplayCc, msg.Subject, msg.Body);
        }

        public void CSVClose()
        {
            if (writer != null)
            {
                writer.Close();
                writer = null;
            }
        }

        private void WriteRow(params string[] fields)
        {
            for (int i = 0; i < fields.Length; i++)
            {
                if (i > 0)
                {
                    writer.Write(',');
                }
                writer.Write(Quote(fields[i]));
            }
            writer.Write("\r\n");
        }

        private static string Quote(string field)
        {
            if (field == null)
            {
                return "";
            }
            if (field.IndexOfAny(new char[] { ',', '"', '\r', '\n' }) < 0)
            {
                return field;
            }
            return "\"" + field.Replace("\"", "\"\"") + "\"";
        }
    }
}
