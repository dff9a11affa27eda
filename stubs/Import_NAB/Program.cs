// Stand-in for Import_NAB.exe (a Windows mail importer that can't be had), run as `Import_NAB "out" "source" [overwrite]`:
// a folder of .eml (sorted by path) becomes an mbox; a file source (.mbx, already an mbox) is copied through.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text;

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
                            WriteMessage(stream, File.ReadAllBytes(file), File.GetLastWriteTimeUtc(file));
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
                            WriteMessage(stream, bytes, File.GetLastWriteTimeUtc(source));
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

        private static void WriteMessage(Stream stream, byte[] bytes, DateTime fallbackUtc)
        {
            List<string> headers = ReadHeaders(bytes);
            string sender = Sender(headers);
            DateTime date = HeaderDate(headers) ?? fallbackUtc;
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

        // The unfolded header lines of a message (up to the first blank line).
        private static List<string> ReadHeaders(byte[] bytes)
        {
            List<string> headers = new List<string>();
            string text = Encoding.GetEncoding("ISO-8859-1").GetString(bytes, 0, Math.Min(bytes.Length, 65536));
            string[] lines = text.Split('\n');
            for (int n = 0; n < lines.Length; n++)
            {
                string line = lines[n].TrimEnd('\r');
                if (n == 0 && line.StartsWith("From ", StringComparison.Ordinal))
                {
                    continue;
                }
                if (line.Length == 0)
                {
                    break;
                }
                if ((line[0] == ' ' || line[0] == '\t') && headers.Count > 0)
                {
                    headers[headers.Count - 1] += " " + line.Trim();
                }
                else
                {
                    headers.Add(line);
                }
            }
            return headers;
        }

        private static string HeaderValue(List<string> headers, string name)
        {
            foreach (string header in headers)
            {
                int colon = header.IndexOf(':');
                if (colon > 0 && header.Substring(0, colon).Trim().Equals(name, StringComparison.OrdinalIgnoreCase))
                {
                    return header.Substring(colon + 1).Trim();
                }
            }
            return null;
        }

        private static string Sender(List<string> headers)
        {
            foreach (string name in new[] { "From", "Sender", "Return-Path" })
            {
                string value = HeaderValue(headers, name);
                if (value == null)
                {
                    continue;
                }
                int open = value.LastIndexOf('<');
                int close = open < 0 ? -1 : value.IndexOf('>', open);
                if (open >= 0 && close > open + 1)
                {
                    string inner = value.Substring(open + 1, close - open - 1).Trim();
                    if (inner.Length > 0 && inner.IndexOf(' ') < 0)
                    {
                        return inner;
                    }
                }
                foreach (string token in value.Split(' ', ',', ';', '\t'))
                {
                    string candidate = token.Trim('"', '\'', '(', ')', '<', '>');
                    if (candidate.IndexOf('@') > 0)
                    {
                        return candidate;
                    }
                }
            }
            return "MAILER-DAEMON";
        }

        private static readonly string[] Months = { "jan", "feb", "mar", "apr", "may", "jun", "jul", "aug", "sep", "oct", "nov", "dec" };

        // An RFC 5322 date ("Mon, 15 Jan 2024 10:30:00 +0000", comments and day name optional) as UTC.
        private static DateTime? HeaderDate(List<string> headers)
        {
            string value = HeaderValue(headers, "Date");
            if (value == null)
            {
                return null;
            }
            StringBuilder plain = new StringBuilder();
            int depth = 0;
            foreach (char c in value)
            {
                if (c == '(')
                {
                    depth++;
                }
                else if (c == ')' && depth > 0)
                {
                    depth--;
                }
                else if (depth == 0)
                {
                    plain.Append(c == ',' ? ' ' : c);
                }
            }
            string[] tokens = plain.ToString().Split(new[] { ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries);
            int t = 0;
            if (t < tokens.Length && tokens[t].Length >= 3 && char.IsLetter(tokens[t][0]))
            {
                t++;
            }
            if (tokens.Length - t < 4)
            {
                return null;
            }
            int day;
            int year;
            int month = Array.IndexOf(Months, tokens[t + 1].Length >= 3 ? tokens[t + 1].Substring(0, 3).ToLowerInvariant() : "");
            if (!int.TryParse(tokens[t], NumberStyles.None, CultureInfo.InvariantCulture, out day)
                || month < 0
                || !int.TryParse(tokens[t + 2], NumberStyles.None, CultureInfo.InvariantCulture, out year))
            {
                return null;
            }
            if (year < 50)
            {
                year += 2000;
            }
            else if (year < 1000)
            {
                year += 1900;
            }
            string[] time = tokens[t + 3].Split(':');
            int hour;
            int minute;
            int second = 0;
            if (time.Length < 2
                || !int.TryParse(time[0], NumberStyles.None, CultureInfo.InvariantCulture, out hour)
                || !int.TryParse(time[1], NumberStyles.None, CultureInfo.InvariantCulture, out minute)
                || (time.Length > 2 && !int.TryParse(time[2], NumberStyles.None, CultureInfo.InvariantCulture, out second)))
            {
                return null;
            }
            int offset = 0;
            if (tokens.Length - t > 4)
            {
                offset = ZoneMinutes(tokens[t + 4]);
            }
            try
            {
                return new DateTime(year, month + 1, day, hour, minute, Math.Min(second, 59), DateTimeKind.Utc).AddMinutes(-offset);
            }
            catch (ArgumentOutOfRangeException)
            {
                return null;
            }
        }

        private static int ZoneMinutes(string zone)
        {
            int value;
            if (zone.Length == 5 && (zone[0] == '+' || zone[0] == '-')
                && int.TryParse(zone.Substring(1), NumberStyles.None, CultureInfo.InvariantCulture, out value))
            {
                int minutes = value / 100 * 60 + value % 100;
                return zone[0] == '-' ? -minutes : minutes;
            }
            switch (zone.ToUpperInvariant())
            {
                case "EDT":
                    return -4 * 60;
                case "EST":
                case "CDT":
                    return -5 * 60;
                case "CST":
                case "MDT":
                    return -6 * 60;
                case "MST":
                case "PDT":
                    return -7 * 60;
                case "PST":
                    return -8 * 60;
                default:
                    return 0;
            }
        }
    }
}
