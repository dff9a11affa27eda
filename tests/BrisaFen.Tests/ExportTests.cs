using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Paravit;
using Xunit;

namespace BrisaFen.Tests
{
    public class ExportTests
    {
        static readonly string[] Formats = { "pst", "msg", "eml", "emlx", "mbox", "html", "mhtml", "pdf", "docx", "pptx", "nsf", "csv", "txt" };

        /// <summary>Save As: picks the format in SaveData's list, sets the destination, clicks Start and waits for the end.</summary>
        static string Export(Form1 form, string format, Action<SaveData> options = null)
        {
            string destination = null;
            Ui.On<SaveData>(dialog =>
            {
                Ui.Get<FastObjectListView>(dialog, "fastObjectListView1").SelectedIndex = Array.IndexOf(Formats, format);
                destination = Mail.NewFolder() + Path.DirectorySeparatorChar;
                Ui.Set(dialog, "exportpath", destination);
                if (options != null)
                {
                    options(dialog);
                }
                Ui.Messages.Clear();
                Ui.Call(dialog, "mailSaveBtn_Click", null, EventArgs.Empty);
                Assert.True(Ui.WaitMessage("选择一个文件夹以保存转换后的数据", 120000));
                dialog.Close();
            });
            Ui.Call(form, "saveToolStripMenuItem_Click", null, EventArgs.Empty);
            Assert.NotNull(destination);
            return destination;
        }

        static string Text(string folder, string file)
        {
            return File.ReadAllText(Path.Combine(folder, file));
        }

        static string PdfText(string file)
        {
            Process pdftotext = Process.Start(new ProcessStartInfo("pdftotext", "\"" + file + "\" -") { UseShellExecute = false, RedirectStandardOutput = true });
            string text = pdftotext.StandardOutput.ReadToEnd();
            pdftotext.WaitForExit();
            return text;
        }

        [Fact]
        public void EveryFormatWritesTheCheckedMailboxes()
        {
            Ui.Run(() =>
            {
                Form1 form = StartTests.Start();
                MailboxTests.LoadFolder(form, archiveCount: 2);
                // The program runs Import_NAB.exe from its own folder; under the test host that is the host's folder.
                // The tool and the assemblies it loads that the folder lacks go there for the exports and all leave after.
                List<string> copied = new List<string>();
                Dictionary<string, string> output;
                try
                {
                    foreach (string name in new[] { "Import_NAB.exe", "Import_NAB.exe.config", "MimeKit.dll", "BouncyCastle.Cryptography.dll" })
                    {
                        string copy = Path.Combine(Application.StartupPath, name);
                        if (!File.Exists(copy))
                        {
                            File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, name), copy);
                            copied.Add(copy);
                        }
                    }
                    output = Formats.ToDictionary(f => f, f => Export(form, f));
                }
                finally
                {
                    copied.ForEach(File.Delete);
                }

                Assert.True(new FileInfo(Path.Combine(output["pst"], "Exported_Data.pst")).Length > 0);
                foreach (string format in new[] { "msg", "eml", "emlx", "html", "mhtml", "pdf", "docx", "pptx", "txt" })
                {
                    Assert.Equal(new[] { "0", "1", "2" }, Directory.GetFiles(Path.Combine(output[format], "inbox")).Select(Path.GetFileNameWithoutExtension).OrderBy(n => n));
                    Assert.Equal(2, Directory.GetFiles(Path.Combine(output[format], "sent"), "*." + format).Length);
                    Assert.Equal(2, Directory.GetFiles(Path.Combine(output[format], "sub", "archive"), "*." + format).Length);
                }
                using (MsgReader.Outlook.Storage.Message msg = new MsgReader.Outlook.Storage.Message(Path.Combine(output["msg"], "inbox", "1.msg")))
                {
                    Assert.Equal("Subject 2", msg.Subject);
                }
                Assert.Contains("Subject: Subject 1", Text(output["eml"], "inbox/0.eml"));
                Assert.Equal(7, File.ReadAllLines(Path.Combine(output["mbox"], "Exported_Data.pst.mbox")).Count(l => l.StartsWith("From ")));
                Assert.Contains("Body text 1", Text(output["html"], "inbox/0.html"));
                Assert.Contains("multipart/related", Text(output["mhtml"], "inbox/0.mhtml"));
                string pdf = PdfText(Path.Combine(output["pdf"], "inbox", "0.pdf"));
                Assert.Contains("Subject 1", pdf);
                Assert.Contains("Body text 1", pdf);
                Assert.Contains("Subject 3 你好", PdfText(Path.Combine(output["pdf"], "inbox", "2.pdf")));
                using (DocumentFormat.OpenXml.Packaging.WordprocessingDocument docx = DocumentFormat.OpenXml.Packaging.WordprocessingDocument.Open(Path.Combine(output["docx"], "inbox", "1.docx"), false))
                {
                    Assert.Contains("Subject 2", docx.MainDocumentPart.Document.InnerText);
                }
                using (DocumentFormat.OpenXml.Packaging.PresentationDocument pptx = DocumentFormat.OpenXml.Packaging.PresentationDocument.Open(Path.Combine(output["pptx"], "inbox", "1.pptx"), false))
                {
                    Assert.Contains("Subject 2", pptx.PresentationPart.SlideParts.Single().Slide.InnerText);
                }
                Assert.True(File.Exists(Path.Combine(output["nsf"], "Exported_Data.pst.nsf")));
                string csv = Text(output["csv"], "inbox/inbox.csv");
                Assert.StartsWith("No,Date,From,To,Cc,Subject,Body", csv);
                Assert.Equal(3, csv.Split(new[] { ",Subject " }, StringSplitOptions.None).Length - 1);
                string txt = Text(output["txt"], "inbox/0.txt");
                Assert.Contains("Subject: Subject 1", txt);
                Assert.Contains("Body text 1", txt);
            });
        }

        [Fact]
        public void TheDateFilterAndTheTrialLimitLeaveMessagesOut()
        {
            Ui.Run(() =>
            {
                Form1 form = StartTests.Start();
                MailboxTests.LoadFolder(form, 31);
                string output = Export(form, "eml", dialog =>
                {
                    Ui.Get<CheckBox>(dialog, "chkDateFilter").Checked = true;
                    Ui.Get<DateTimePicker>(dialog, "dateTimePicker1").Value = new DateTime(2024, 1, 4);
                    Ui.Get<DateTimePicker>(dialog, "dateTimePicker2").Value = new DateTime(2024, 1, 6);
                });
                Assert.Equal(new[] { "1.eml" }, Directory.GetFiles(Path.Combine(output, "inbox")).Select(Path.GetFileName));
                Assert.False(Directory.Exists(Path.Combine(output, "sub")) && Directory.GetFiles(Path.Combine(output, "sub")).Length > 0);
                output = Export(form, "eml");
                Assert.Equal(30, Directory.GetFiles(Path.Combine(output, "sent")).Length);
                Assert.Equal(3, Directory.GetFiles(Path.Combine(output, "inbox")).Length);
            });
        }

        [Fact]
        public void ALockedFileSingleMessageMailboxesAndAFileWithoutExtensionLoseNoMessage()
        {
            Ui.Run(() =>
            {
                Form1 form = StartTests.Start();
                MailboxTests.LoadFolder(form, extra: folder =>
                {
                    Mail.Mbox(Path.Combine(folder, "sub"), "old.mbox", 1);
                    Mail.Mbox(folder, "drafts", 2);
                });
                FileStream locked = null;
                string output;
                try
                {
                    output = Export(form, "eml", dialog =>
                    {
                        // The first message of an earlier export is open in another program.
                        string inbox = Path.Combine(Ui.Get<string>(dialog, "exportpath"), "inbox");
                        Directory.CreateDirectory(inbox);
                        locked = new FileStream(Path.Combine(inbox, "0.eml"), FileMode.Create, FileAccess.ReadWrite, FileShare.None);
                    });
                }
                finally
                {
                    if (locked != null)
                    {
                        locked.Dispose();
                    }
                }
                Assert.True(File.Exists(Path.Combine(output, "inbox", "1.eml")) && File.Exists(Path.Combine(output, "inbox", "2.eml")));
                Assert.Equal(2, Directory.GetFiles(Path.Combine(output, "sub"), "*.eml", SearchOption.AllDirectories).Length);
                Assert.Equal(2, Directory.GetFiles(Path.Combine(output, "drafts"), "*.eml").Length);
            });
        }

        [Fact]
        public void CancelStopsTheExport()
        {
            Ui.Run(() =>
            {
                Form1 form = StartTests.Start();
                MailboxTests.LoadFolder(form, archiveCount: 3);
                string destination = Mail.NewFolder() + Path.DirectorySeparatorChar;
                Ui.On<SaveData>(dialog =>
                {
                    Ui.Get<FastObjectListView>(dialog, "fastObjectListView1").SelectedIndex = Array.IndexOf(Formats, "eml");
                    Ui.Set(dialog, "exportpath", destination);
                    // Cancel is pressed, and confirmed, as the first message's progress is shown.
                    Label number = Ui.Get<Label>(dialog, "lblMailNumber");
                    number.TextChanged += (sender, e) =>
                    {
                        if (dialog.Visible && number.Text.StartsWith("正在处理。。"))
                        {
                            Ui.Answer = DialogResult.Yes;
                            Ui.Call(dialog, "btnCancel_Click", null, EventArgs.Empty);
                        }
                    };
                    Ui.Call(dialog, "mailSaveBtn_Click", null, EventArgs.Empty);
                });
                Ui.Call(form, "saveToolStripMenuItem_Click", null, EventArgs.Empty);
                Ui.Wait(() => false, 2000);
                Assert.Single(Directory.GetFiles(destination, "*.eml", SearchOption.AllDirectories));
                Assert.Equal(new[] { "sub" }, Directory.GetDirectories(destination).Select(Path.GetFileName));
            });
        }

        [Fact]
        public void SplitPstAndAMissingDestination()
        {
            Ui.Run(() =>
            {
                Form1 form = StartTests.Start();
                MailboxTests.LoadFolder(form);
                string output = Export(form, "pst", dialog => Ui.Get<CheckBox>(dialog, "cbxEnableMailboxSize").Checked = true);
                Assert.True(File.Exists(Path.Combine(output, "Exported_Data_pst_split_0_.pst")));
                Ui.On<SaveData>(dialog =>
                {
                    Ui.Messages.Clear();
                    Ui.Call(dialog, "mailSaveBtn_Click", null, EventArgs.Empty);
                    Assert.True(Ui.WaitMessage("未选择文件夹"));
                    Assert.True(dialog.Visible);
                    dialog.Close();
                });
                Ui.Call(form, "saveToolStripMenuItem_Click", null, EventArgs.Empty);
            });
        }
    }
}
