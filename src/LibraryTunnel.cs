// Turns a saved Outlook .msg (read with MsgReader) into a Word document or a one-slide PowerPoint presentation (OpenXml).
using System;
using System.Collections.Generic;
using System.Text;
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Packaging;
using MsgReader.Outlook;
using A = DocumentFormat.OpenXml.Drawing;
using P = DocumentFormat.OpenXml.Presentation;
using W = DocumentFormat.OpenXml.Wordprocessing;

namespace LibraryTunnel
{
    public class MsgConverter
    {
        public void Initialize()
        {
            // Nothing to set up: MsgReader and the OpenXml SDK need no licence or session.
        }

        public void Convert(string msgPath, string format, string outPath)
        {
            string subject;
            List<string> headers = new List<string>();
            List<string> body = new List<string>();
            using (Storage.Message msg = new Storage.Message(msgPath))
            {
                subject = Clean(msg.Subject);
                string from = msg.Sender == null ? "" : msg.Sender.DisplayName;
                if (msg.Sender != null && !string.IsNullOrEmpty(msg.Sender.Email) && from != msg.Sender.Email)
                {
                    from = string.IsNullOrEmpty(from) ? msg.Sender.Email : from + " <" + msg.Sender.Email + ">";
                }
                headers.Add("From: " + Clean(from));
                headers.Add("To: " + Clean(msg.GetEmailRecipients(RecipientType.To, false, false)));
                headers.Add("Cc: " + Clean(msg.GetEmailRecipients(RecipientType.Cc, false, false)));
                headers.Add("Date: " + (msg.SentOn.HasValue ? msg.SentOn.Value.ToString("yyyy-MM-dd HH:mm:ss") : ""));
                headers.Add("Subject: " + subject);
                string text = (msg.BodyText ?? "").Replace("\r\n", "\n").Replace('\r', '\n').TrimEnd('\n');
                foreach (string line in text.Split('\n'))
                {
                    body.Add(Clean(line));
                }
            }

            if (format == "docx")
            {
                WriteDocx(outPath, headers, body);
            }
            else if (format == "pptx")
            {
                WritePptx(outPath, subject, headers, body);
            }
            else
            {
                throw new ArgumentException("Unknown format: " + format);
            }
        }

        private static void WriteDocx(string path, List<string> headers, List<string> body)
        {
            using (WordprocessingDocument doc = WordprocessingDocument.Create(path, WordprocessingDocumentType.Document))
            {
                W.Body wbody = new W.Body();
                foreach (string line in headers)
                {
                    wbody.Append(new W.Paragraph(new W.Run(new W.RunProperties(new W.Bold()), new W.Text(line) { Space = SpaceProcessingModeValues.Preserve })));
                }
                wbody.Append(new W.Paragraph());
                foreach (string line in body)
                {
                    wbody.Append(new W.Paragraph(new W.Run(new W.Text(line) { Space = SpaceProcessingModeValues.Preserve })));
                }
                doc.AddMainDocumentPart().Document = new W.Document(wbody);
            }
        }

        private static void WritePptx(string path, string title, List<string> headers, List<string> body)
        {
            using (PresentationDocument doc = PresentationDocument.Create(path, PresentationDocumentType.Presentation))
            {
                PresentationPart presentationPart = doc.AddPresentationPart();
                SlideMasterPart masterPart = presentationPart.AddNewPart<SlideMasterPart>("rId1");
                SlideLayoutPart layoutPart = masterPart.AddNewPart<SlideLayoutPart>("rId1");
                layoutPart.AddPart(masterPart, "rId1");
                ThemePart themePart = masterPart.AddNewPart<ThemePart>("rId2");
                presentationPart.AddPart(themePart, "rId2");
                SlidePart slidePart = presentationPart.AddNewPart<SlidePart>("rId3");
                slidePart.AddPart(layoutPart, "rId1");

                themePart.Theme = NewTheme();
                masterPart.SlideMaster = new P.SlideMaster(
                    new P.CommonSlideData(EmptyShapeTree()),
                    new P.ColorMap
                    {
                        Background1 = A.ColorSchemeIndexValues.Light1,
                        Text1 = A.ColorSchemeIndexValues.Dark1,
                        Background2 = A.ColorSchemeIndexValues.Light2,
                        Text2 = A.ColorSchemeIndexValues.Dark2,
                        Accent1 = A.ColorSchemeIndexValues.Accent1,
                        Accent2 = A.ColorSchemeIndexValues.Accent2,
                        Accent3 = A.ColorSchemeIndexValues.Accent3,
                        Accent4 = A.ColorSchemeIndexValues.Accent4,
                        Accent5 = A.ColorSchemeIndexValues.Accent5,
                        Accent6 = A.ColorSchemeIndexValues.Accent6,
                        Hyperlink = A.ColorSchemeIndexValues.Hyperlink,
                        FollowedHyperlink = A.ColorSchemeIndexValues.FollowedHyperlink
                    },
                    new P.SlideLayoutIdList(new P.SlideLayoutId { Id = 2147483649U, RelationshipId = "rId1" }));
                layoutPart.SlideLayout = new P.SlideLayout(new P.CommonSlideData(EmptyShapeTree()), new P.ColorMapOverride(new A.MasterColorMapping()));

                List<string> lines = new List<string>(headers);
                lines.Add("");
                lines.AddRange(body);
                P.ShapeTree tree = EmptyShapeTree();
                tree.Append(TextShape(2, "Title", new P.PlaceholderShape { Type = P.PlaceholderValues.Title }, 457200, 228600, 8229600, 914400, 2800, new List<string> { title }));
                tree.Append(TextShape(3, "Message", null, 457200, 1219200, 8229600, 5410200, 1200, lines));
                slidePart.Slide = new P.Slide(new P.CommonSlideData(tree), new P.ColorMapOverride(new A.MasterColorMapping()));

                presentationPart.Presentation = new P.Presentation(
                    new P.SlideMasterIdList(new P.SlideMasterId { Id = 2147483648U, RelationshipId = "rId1" }),
                    new P.SlideIdList(new P.SlideId { Id = 256U, RelationshipId = "rId3" }),
                    new P.SlideSize { Cx = 9144000, Cy = 6858000 },
                    new P.NotesSize { Cx = 6858000, Cy = 9144000 });
            }
        }

        private static P.ShapeTree EmptyShapeTree()
        {
            return new P.ShapeTree(
                new P.NonVisualGroupShapeProperties(
                    new P.NonVisualDrawingProperties { Id = 1U, Name = "" },
                    new P.NonVisualGroupShapeDrawingProperties(),
                    new P.ApplicationNonVisualDrawingProperties()),
                new P.GroupShapeProperties(new A.TransformGroup()));
        }

        private static P.Shape TextShape(uint id, string name, P.PlaceholderShape placeholder, long x, long y, long cx, long cy, int size, List<string> lines)
        {
            P.ApplicationNonVisualDrawingProperties appProps = new P.ApplicationNonVisualDrawingProperties();
            if (placeholder != null)
            {
                appProps.Append(placeholder);
            }
            P.TextBody textBody = new P.TextBody(new A.BodyProperties(new A.NormalAutoFit()) { Wrap = A.TextWrappingValues.Square }, new A.ListStyle());
            foreach (string line in lines)
            {
                textBody.Append(new A.Paragraph(new A.Run(new A.RunProperties { Language = "en-US", FontSize = size, Dirty = false }, new A.Text(line))));
            }
            return new P.Shape(
                new P.NonVisualShapeProperties(
                    new P.NonVisualDrawingProperties { Id = id, Name = name },
                    new P.NonVisualShapeDrawingProperties(new A.ShapeLocks { NoGrouping = true }),
                    appProps),
                new P.ShapeProperties(
                    new A.Transform2D(new A.Offset { X = x, Y = y }, new A.Extents { Cx = cx, Cy = cy }),
                    new A.PresetGeometry(new A.AdjustValueList()) { Preset = A.ShapeTypeValues.Rectangle }),
                textBody);
        }

        private static A.Theme NewTheme()
        {
            return new A.Theme(
                new A.ThemeElements(
                    new A.ColorScheme(
                        new A.Dark1Color(new A.SystemColor { Val = A.SystemColorValues.WindowText, LastColor = "000000" }),
                        new A.Light1Color(new A.SystemColor { Val = A.SystemColorValues.Window, LastColor = "FFFFFF" }),
                        new A.Dark2Color(new A.RgbColorModelHex { Val = "1F497D" }),
                        new A.Light2Color(new A.RgbColorModelHex { Val = "EEECE1" }),
                        new A.Accent1Color(new A.RgbColorModelHex { Val = "4F81BD" }),
                        new A.Accent2Color(new A.RgbColorModelHex { Val = "C0504D" }),
                        new A.Accent3Color(new A.RgbColorModelHex { Val = "9BBB59" }),
                        new A.Accent4Color(new A.RgbColorModelHex { Val = "8064A2" }),
                        new A.Accent5Color(new A.RgbColorModelHex { Val = "4BACC6" }),
                        new A.Accent6Color(new A.RgbColorModelHex { Val = "F79646" }),
                        new A.Hyperlink(new A.RgbColorModelHex { Val = "0000FF" }),
                        new A.FollowedHyperlinkColor(new A.RgbColorModelHex { Val = "800080" })) { Name = "Office" },
                    new A.FontScheme(
                        new A.MajorFont(new A.LatinFont { Typeface = "Calibri" }, new A.EastAsianFont { Typeface = "" }, new A.ComplexScriptFont { Typeface = "" }),
                        new A.MinorFont(new A.LatinFont { Typeface = "Calibri" }, new A.EastAsianFont { Typeface = "" }, new A.ComplexScriptFont { Typeface = "" })) { Name = "Office" },
                    new A.FormatScheme(
                        new A.FillStyleList(SolidFill(), SolidFill(), SolidFill()),
                        new A.LineStyleList(Outline(), Outline(), Outline()),
                        new A.EffectStyleList(EffectStyle(), EffectStyle(), EffectStyle()),
                        new A.BackgroundFillStyleList(SolidFill(), SolidFill(), SolidFill())) { Name = "Office" }),
                new A.ObjectDefaults(),
                new A.ExtraColorSchemeList()) { Name = "Office Theme" };
        }

        private static A.SolidFill SolidFill()
        {
            return new A.SolidFill(new A.SchemeColor { Val = A.SchemeColorValues.PhColor });
        }

        private static A.Outline Outline()
        {
            return new A.Outline(SolidFill()) { Width = 9525 };
        }

        private static A.EffectStyle EffectStyle()
        {
            return new A.EffectStyle(new A.EffectList());
        }

        // Keeps only characters that XML allows.
        private static string Clean(string text)
        {
            if (text == null)
            {
                return "";
            }
            StringBuilder sb = new StringBuilder(text.Length);
            foreach (char c in text)
            {
                if (c == '\t' || c >= ' ' && c != '\uFFFE' && c != '\uFFFF')
                {
                    sb.Append(c);
                }
            }
            return sb.ToString();
        }
    }
}
