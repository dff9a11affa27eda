// Stand-in for Import_NAB.exe (a Windows mail importer that can't be had), run as `Import_NAB "out" "source" [overwrite]`:
// a folder of .eml (sorted by path) becomes an mbox; a file source (.mbx, already an mbox) is copied through.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using MimeKit;

namespace Import_NAB
{
    internal static class Program
    {
        private static int Main(string[] args)
        {
            try
            {
                if (args.Length < 2)
                {
                    throw new ArgumentException("usage: Import_NAB \"out\" \"source\" [overwrite]");
                }
                string output = Path.GetFullPath(args[0].Trim());
                string source = Path.GetFullPath(args[1].Trim());
                bool overwrite = args.Length > 2 && args[2].Trim().Equals("overwrite", StringComparison.OrdinalIgnoreCase);

                if (!Directory.Exists(source) && !File.Exists(source))
                {
                    throw new IOException("source not found: " + source);
                }
                if (string.Equals(source, output, StringComparison.Ordinal))
                {
                    throw new IOException("source and output are the same file: " + source);
                }
                if (File.Exists(output) && !overwrite)
                {
                    throw new IOException("output exists (pass overwrite to replace it): " + output);
                }
                string folder = Path.GetDirectoryName(output);
                if (!string.IsNullOrEmpty(folder))
                {
                    Directory.CreateDirectory(folder);
                }

                string temp = output + ".tmp";
                using (FileStream stream = new FileStream(temp, FileMode.Create, FileAccess.Write))
                {
                    if (Directory.Exists(source))
                    {
                        foreach (string file in EmlFiles(source))
                        {
                            WriteMessage(stream, file);
                        }
                    }
                    else
                    {
                        byte[] bytes = File.ReadAllBytes(source);
                        if (bytes.Length == 0 || StartsWithFrom(bytes, 0))
                        {
                            stream.Write(bytes, 0, bytes.Length);
                        }
                        else
                        {
                            WriteMessage(stream, source);
                        }
                    }
                }
                if (File.Exists(output))
                {
                    File.Delete(output);
                }
                File.Move(temp, output);
                return 0;
            }
            catch (Exception ex)
            {
                Console.Error.WriteLine("Import_NAB: " + ex.Message);
                return 1;
            }
        }

        private static List<string> EmlFiles(string folder)
        {
            List<string> files = new List<string>();
            foreach (string file in Directory.GetFiles(folder, "*", SearchOption.AllDirectories))
            {
                if (Path.GetExtension(file).Equals(".eml", StringComparison.OrdinalIgnoreCase))
                {
                    files.Add(file);
                }
            }
            files.Sort(ComparePaths);
            return files;
        }

        // Compares runs of digits by their value, so 2.eml comes before 10.eml.
        private static int ComparePaths(string a, string b)
        {
            int i = 0;
            int j = 0;
            while (i < a.Length && j < b.Length)
            {
                if (char.IsDigit(a[i]) && char.IsDigit(b[j]))
                {
                    int si = i;
                    int sj = j;
                    while (i < a.Length && char.IsDigit(a[i]))
                    {
                        i++;
                    }
                    while (j < b.Length && char.IsDigit(b[j]))
                    {
                        j++;
                    }
                    string na = a.Substring(si, i - si).TrimStart('0');
                    string nb = b.Substring(sj, j - sj).TrimStart('0');
                    int result = na.Length != nb.Length ? na.Length.CompareTo(nb.Length) : string.CompareOrdinal(na, nb);
                    if (result != 0)
                    {
                        return result;
                    }
                }
                else
                {
                    int result = a[i].CompareTo(b[j]);
                    if (result != 0)
                    {
                        return result;
                    }
                    i++;
                    j++;
                }
            }
            int rest = (a.Length - i).CompareTo(b.Length - j);
            return rest != 0 ? rest : string.CompareOrdinal(a, b);
        }

        private static void WriteMessage(Stream stream, string file)
        {
            byte[] bytes = File.ReadAllBytes(file);
            MimeMessage message = MimeMessage.Load(file);
            MailboxAddress from = message.From.Mailboxes.FirstOrDefault();
            string sender = from == null || from.Address.Length == 0 ? "MAILER-DAEMON" : from.Address;
            DateTime date = message.Date == DateTimeOffset.MinValue ? File.GetLastWriteTimeUtc(file) : message.Date.UtcDateTime;
            string envelope = "From " + sender + " " + date.ToString("ddd MMM", CultureInfo.InvariantCulture)
                + " " + date.Day.ToString(CultureInfo.InvariantCulture).PadLeft(2)
                + " " + date.ToString("HH:mm:ss yyyy", CultureInfo.InvariantCulture) + "\n";
            WriteAscii(stream, envelope);

            int start = 0;
            if (StartsWithFrom(bytes, 0))
            {
                int newline = Array.IndexOf(bytes, (byte)'\n');
                start = newline < 0 ? bytes.Length : newline + 1;
            }
            bool endsWithNewline = true;
            while (start < bytes.Length)
            {
                int newline = Array.IndexOf(bytes, (byte)'\n', start);
                int end = newline < 0 ? bytes.Length : newline + 1;
                int k = start;
                while (k < end && bytes[k] == (byte)'>')
                {
                    k++;
                }
                if (StartsWithFrom(bytes, k))
                {
                    stream.WriteByte((byte)'>');
                }
                stream.Write(bytes, start, end - start);
                endsWithNewline = newline >= 0;
                start = end;
            }
            WriteAscii(stream, endsWithNewline ? "\n" : "\n\n");
        }

        private static bool StartsWithFrom(byte[] bytes, int index)
        {
            return index + 5 <= bytes.Length && bytes[index] == (byte)'F' && bytes[index + 1] == (byte)'r'
                && bytes[index + 2] == (byte)'o' && bytes[index + 3] == (byte)'m' && bytes[index + 4] == (byte)' ';
        }

        private static void WriteAscii(Stream stream, string text)
        {
            byte[] bytes = Encoding.ASCII.GetBytes(text);
            stream.Write(bytes, 0, bytes.Length);
        }
    }
}
