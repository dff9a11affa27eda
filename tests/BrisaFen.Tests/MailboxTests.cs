using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Paravit;
using Xunit;

namespace BrisaFen.Tests
{
    public class MailboxTests
    {
        /// <summary>
        /// Loads a folder through File > Open as a user would: the browse dialog's Select Folder walk, then Load.
        /// The folder holds inbox.mbox (3 messages: one undated, one with an attachment, the last with Cc, a Chinese subject
        /// and no blank line at the end), sent.mbox (2), sub/archive.mbox (1), a text file and what <paramref name="extra"/> writes.
        /// </summary>
        internal static string LoadFolder(Form1 form, int bCount = 2, int archiveCount = 1, Action<string> extra = null)
        {
            string folder = Mail.NewFolder();
            Mail.Mbox(folder, "inbox.mbox", Mail.Message(1, dated: false), Mail.Message(2, attachment: true), Mail.Message(3, cc: "Copy <copy@example.com>", subject: "Subject 3 =?UTF-8?B?5L2g5aW9?=").TrimEnd('\n'));
            Mail.Mbox(folder, "sent.mbox", bCount);
            Directory.CreateDirectory(Path.Combine(folder, "sub"));
            Mail.Mbox(Path.Combine(folder, "sub"), "archive.mbox", archiveCount);
            File.WriteAllText(Path.Combine(folder, "notes.txt"), "no mail here\n");
            if (extra != null)
            {
                extra(folder);
            }
            Load(form, folder);
            return folder;
        }

        internal static void Load(Form1 form, string folder)
        {
            Ui.On<BrowseLoadDialog>(dialog =>
            {
                Ui.Set(dialog, "SelectedFolder", folder);
                Ui.Call(dialog, "LoadMboxFilesFromFolder", folder);
                Ui.Call(dialog, "btnExport_Click", null, EventArgs.Empty);
            });
            int shown = Ui.Messages.Count;
            Ui.Call(form, "toolStripMenuItem8_Click", null, EventArgs.Empty);
            // The fill ends with a message box.
            Assert.True(Ui.Wait(() => Ui.Messages.Count > shown, 60000));
        }

        internal static List<sourceFileList> Sources(Form1 form)
        {
            return Ui.Get<List<sourceFileList>>(form, "sourceFileListData");
        }

        static List<clsMessageHeader> ReadMessages(Form1 form, string file)
        {
            TreeView tree = Ui.Get<TreeView>(form, "treeView1");
            FastObjectListView list = Ui.Get<FastObjectListView>(form, "fastObjectListView1");
            // The tree is disabled while the file is read and enabled again at the end: both may pass within one wait.
            int changes = 0;
            tree.EnabledChanged += (sender, e) => changes++;
            tree.SelectedNode = Sources(form).Single(s => s.FilePath == file).treeNode;
            Assert.True(Ui.Wait(() => changes >= 2 && tree.Enabled));
            return list.Objects.Cast<clsMessageHeader>().ToList();
        }

        [Fact]
        public void LoadingAFolderBuildsTheTreeOfItsMboxFiles()
        {
            Ui.Run(() =>
            {
                Form1 form = StartTests.Start();
                string folder = LoadFolder(form);
                List<sourceFileList> sources = Sources(form);
                Assert.Equal(new[] { "archive.mbox", "inbox.mbox", "sent.mbox" }, sources.Select(s => Path.GetFileName(s.FilePath)).OrderBy(n => n));
                TreeNode root = Ui.Get<TreeView>(form, "treeView1").Nodes.Cast<TreeNode>().Single();
                Assert.Equal(folder, root.Text);
                Assert.Equal(new[] { "inbox.mbox", "sent.mbox", "sub" }, root.Nodes.Cast<TreeNode>().Select(n => n.Text).OrderBy(n => n));
                foreach (sourceFileList source in sources)
                {
                    Assert.True(source.treeNode.Checked);
                    Assert.Equal(source.FilePath, source.treeNode.FullPath);
                }
                Assert.True(Ui.Get<ToolStripMenuItem>(form, "saveToolStripMenuItem").Enabled);
            });
        }

        [Fact]
        public void SelectingAFileListsItsMessagesAndClickingOnePreviewsIt()
        {
            Ui.Run(() =>
            {
                Form1 form = StartTests.Start();
                string folder = LoadFolder(form, extra: f => Mail.Mbox(f, "html.mbox", "From a@example.com Mon Jan 15 10:00:00 2024\nFrom: a@example.com\nSubject: Html\nContent-Type: text/html\n\n<p>Hello <b>there</b></p>\n"));
                List<clsMessageHeader> rows = ReadMessages(form, Path.Combine(folder, "inbox.mbox"));
                // The read closes the mailbox and keeps its messages in the temporary folder.
                using (new FileStream(Path.Combine(folder, "inbox.mbox"), FileMode.Open, FileAccess.ReadWrite, FileShare.None))
                {
                }
                Assert.All(rows, r => Assert.EndsWith("Proconvertertemp", Path.GetDirectoryName(r.cPath)));
                Assert.Equal(new[] { "Subject 1", "Subject 2", "Subject 3 你好" }, rows.Select(r => r.Subject));
                Assert.Equal(new[] { 0, 1, 2 }, rows.Select(r => r.no));
                Assert.Equal(new[] { false, true, false }, rows.Select(r => r.Att));
                Assert.Equal("Sender 1 sender1@example.com", rows[0].From);
                Assert.Equal("rcpt@example.com", rows[0].szTo);
                Assert.Contains("copy@example.com", rows[2].szCc);
                Assert.Equal(new DateTime(2024, 1, 5, 10, 0, 0, DateTimeKind.Utc).ToLocalTime().ToString(), rows[1].Date);

                FastObjectListView list = Ui.Get<FastObjectListView>(form, "fastObjectListView1");
                list.Items[1].Selected = true;
                Ui.Call(form, "fastObjectListView1_MouseClick", list, EventArgs.Empty);
                string temp = Ui.Get<string>(form, "tempPath");
                Assert.Equal("Subject 2", Ui.Get<Label>(form, "labelSubjectValue").Text);
                Assert.Equal("attached words", File.ReadAllText(temp + "note.txt"));
                Assert.Equal("note.txt", Ui.Get<ListView>(form, "lvAttachments").Items.Cast<ListViewItem>().Single().Text);
                Assert.Contains("Body text 2", File.ReadAllText(temp + "konversionetemps.txt"));
                list.Items[2].Selected = true;
                Ui.Call(form, "fastObjectListView1_MouseClick", list, EventArgs.Empty);
                Assert.Contains("Body text 3", File.ReadAllText(temp + "konversionetemps.txt"));
                // An html body is shown in the Internet zone, not the local machine's.
                ReadMessages(form, Path.Combine(folder, "html.mbox"));
                list.Items[0].Selected = true;
                Ui.Call(form, "fastObjectListView1_MouseClick", list, EventArgs.Empty);
                string html = File.ReadAllText(temp + "konversionetemps.html");
                Assert.StartsWith("<!-- saved from url=(0014)about:internet -->", html);
                Assert.Contains("<b>there</b>", html);
            });
        }

        [Fact]
        public void AFileWithoutASourceFolderStillGetsItsNode()
        {
            Ui.Run(() =>
            {
                Form1 form = StartTests.Start();
                string file = Mail.Mbox(Mail.NewFolder(), "root.mbox", 1);
                Ui.On<BrowseLoadDialog>(dialog =>
                {
                    // As Select MBOX File lists a file at the file system's root: its source folder is empty.
                    dialog.sourceFileListData.Add(new sourceFileList { FilePath = file, FileName = "root.mbox", SourceFolderPath = "" });
                    Ui.Call(dialog, "btnExport_Click", null, EventArgs.Empty);
                });
                Ui.Call(form, "toolStripMenuItem8_Click", null, EventArgs.Empty);
                Assert.True(Ui.Wait(() => Ui.Messages.Count > 0, 60000));
                Assert.Equal("root.mbox", Sources(form).Single().treeNode.Text);
            });
        }

        [Fact]
        public void TheStopButtonHaltsALoad()
        {
            Ui.Run(() =>
            {
                Form1 form = StartTests.Start();
                string folder = LoadFolder(form, 400);
                TreeView tree = Ui.Get<TreeView>(form, "treeView1");
                FastObjectListView list = Ui.Get<FastObjectListView>(form, "fastObjectListView1");
                Timer stop = new Timer { Interval = 10 };
                stop.Tick += (s, e) =>
                {
                    if (list.Items.Count > 0)
                    {
                        stop.Stop();
                        Ui.Call(form, "button13_Click", null, EventArgs.Empty);
                    }
                };
                stop.Start();
                tree.SelectedNode = Sources(form).Single(s => s.FilePath == Path.Combine(folder, "sent.mbox")).treeNode;
                Assert.True(Ui.Wait(() => list.Items.Count > 0 && tree.Enabled));
                Assert.InRange(list.Items.Count, 1, 398);
            });
        }
    }
}
