// Writes one message as a PDF (PDFsharp): the header lines, then the plain-text body, word-wrapped over as many pages as it needs.
using System;
using System.Collections.Generic;
using System.IO;
using Aspose.Email.Mapi;
using PdfSharp.Drawing;
using PdfSharp.Fonts;
using PdfSharp.Pdf;
using PdfSharp.WPFonts;

namespace PDFCreate
{
    public class PDFCreator
    {
        private const double Margin = 50;
        private static readonly object fontLock = new object();
        private static string fontFamily;

        private PdfDocument document;
        private PdfPage page;
        private XGraphics gfx;
        private double y;

        public string tempPath { get; set; }

        public void CreatePDFFromHTMLFile(MapiMessage msg, string pdfPath)
        {
            SetUpFonts();
            XFont bold = new XFont(fontFamily, 10, XFontStyleEx.Bold);
            XFont regular = new XFont(fontFamily, 10, XFontStyleEx.Regular);
            string from = msg.SenderName;
            if (string.IsNullOrEmpty(from))
            {
                from = msg.SenderEmailAddress;
            }
            else if (!string.IsNullOrEmpty(msg.SenderEmailAddress) && from != msg.SenderEmailAddress)
            {
                from = from + " <" + msg.SenderEmailAddress + ">";
            }

            document = new PdfDocument();
            document.Info.Title = msg.Subject ?? "";
            NewPage();
            DrawText("From: " + from, bold);
            DrawText("To: " + msg.DisplayTo, bold);
            DrawText("Cc: " + msg.DisplayCc, bold);
            DrawText("Date: " + msg.DeliveryTime.ToString("yyyy-MM-dd HH:mm:ss"), bold);
            DrawText("Subject: " + msg.Subject, bold);
            DrawText("", regular);
            DrawText(msg.Body ?? "", regular);
            gfx.Dispose();
            document.Save(pdfPath);
            document.Dispose();
        }

        private void NewPage()
        {
            if (gfx != null)
            {
                gfx.Dispose();
            }
            page = document.AddPage();
            gfx = XGraphics.FromPdfPage(page);
            y = Margin;
        }

        private void DrawText(string text, XFont font)
        {
            double width = page.Width.Point - 2 * Margin;
            double lineHeight = font.GetHeight();
            text = text.Replace("\r\n", "\n").Replace('\r', '\n').Replace("\t", "    ");
            foreach (string paragraph in text.Split('\n'))
            {
                foreach (string line in Wrap(Clean(paragraph), font, width))
                {
                    if (y + lineHeight > page.Height.Point - Margin)
                    {
                        NewPage();
                    }
                    gfx.DrawString(line, font, XBrushes.Black, new XRect(Margin, y, width, lineHeight), XStringFormats.TopLeft);
                    y += lineHeight;
                }
            }
        }

        private List<string> Wrap(string text, XFont font, double width)
        {
            List<string> lines = new List<string>();
            string line = "";
            foreach (string word in text.Split(' '))
            {
                string candidate = line.Length == 0 ? word : line + " " + word;
                if (gfx.MeasureString(candidate, font).Width <= width)
                {
                    line = candidate;
                    continue;
                }
                if (line.Length > 0)
                {
                    lines.Add(line);
                }
                line = word;
                // A word wider than the line is cut where it reaches the margin.
                while (line.Length > 1 && gfx.MeasureString(line, font).Width > width)
                {
                    int n = line.Length - 1;
                    while (n > 1 && gfx.MeasureString(line.Substring(0, n), font).Width > width)
                    {
                        n--;
                    }
                    lines.Add(line.Substring(0, n));
                    line = line.Substring(n);
                }
            }
            lines.Add(line);
            return lines;
        }

        private static string Clean(string text)
        {
            char[] chars = text.ToCharArray();
            for (int i = 0; i < chars.Length; i++)
            {
                if (char.IsControl(chars[i]))
                {
                    chars[i] = ' ';
                }
            }
            return new string(chars);
        }

        // A TrueType font of the machine with Chinese and Hangul glyphs (Microsoft YaHei on Windows, WenQuanYi Micro Hei elsewhere), or a Latin one, or the Segoe WP font that ships with PDFsharp.
        private static void SetUpFonts()
        {
            lock (fontLock)
            {
                if (fontFamily != null)
                {
                    return;
                }
                if (GlobalFontSettings.FontResolver == null)
                {
                    GlobalFontSettings.FontResolver = new LocalFontResolver();
                }
                fontFamily = "Sans";
            }
        }

        private class LocalFontResolver : IFontResolver
        {
            private static readonly string[][] Candidates =
            {
                new[] { Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Fonts), "msyh.ttc"), Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Fonts), "msyhbd.ttc") },
                new[] { "/usr/share/fonts/truetype/wqy/wqy-microhei.ttc", "/usr/share/fonts/truetype/wqy/wqy-microhei.ttc" },
                new[] { "/usr/share/fonts/truetype/dejavu/DejaVuSans.ttf", "/usr/share/fonts/truetype/dejavu/DejaVuSans-Bold.ttf" },
                new[] { "/usr/share/fonts/truetype/liberation/LiberationSans-Regular.ttf", "/usr/share/fonts/truetype/liberation/LiberationSans-Bold.ttf" },
                new[] { "/usr/share/fonts/truetype/liberation2/LiberationSans-Regular.ttf", "/usr/share/fonts/truetype/liberation2/LiberationSans-Bold.ttf" }
            };

            public FontResolverInfo ResolveTypeface(string familyName, bool isBold, bool isItalic)
            {
                return new FontResolverInfo(isBold ? "bold" : "regular");
            }

            public byte[] GetFont(string faceName)
            {
                bool bold = faceName == "bold";
                foreach (string[] pair in Candidates)
                {
                    string file = bold ? pair[1] : pair[0];
                    if (File.Exists(file))
                    {
                        return FirstFont(File.ReadAllBytes(file));
                    }
                }
                return bold ? FontDataHelper.SegoeWPBold : FontDataHelper.SegoeWP;
            }

            // PDFsharp reads no TrueType collection (.ttc): the first font's table directory is copied over the
            // collection header, and its tables, whose offsets count from the start of the file, stay where they are.
            private static byte[] FirstFont(byte[] font)
            {
                if (font.Length > 16 && font[0] == 't' && font[1] == 't' && font[2] == 'c' && font[3] == 'f')
                {
                    int offset = font[12] << 24 | font[13] << 16 | font[14] << 8 | font[15];
                    int tables = font[offset + 4] << 8 | font[offset + 5];
                    Buffer.BlockCopy(font, offset, font, 0, 12 + 16 * tables);
                }
                return font;
            }
        }
    }
}
