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
        /// and no blank line at the end), sent.mbox (2), sub/archive.mbox (1) and a text file.
        /// </summary>
        internal static string LoadFolder(Form1 form, int bCount = 2, int archiveCount = 1)
        {
            string folder = Mail.NewFolder();
            Mail.Mbox(folder, "inbox.mbox", Mail.Message(1, dated: false), Mail.Message(2, attachment: true), Mail.Message(3, cc: "Copy <copy@example.com>", subject: "Subject 3 =?UTF-8?B?5L2g5aW9?=").TrimEnd('\n'));
            Mail.Mbox(folder, "sent.mbox", bCount);
            Directory.CreateDirectory(Path.Combine(folder, "sub"));
            Mail.Mbox(Path.Combine(folder, "sub"), "archive.mbox", archiveCount);
            File.WriteAllText(Path.Combine(folder, "notes.txt"), "no mail here\n");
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
            return folder;
        }

        internal static List<sourceFileList> Sources(Form1 form)
        {
            return Ui.Get<List<sourceFileList>>(form, "sourceFileListData");
        }

        static List<clsMessageHeader> ReadMessages(Form1 form, string file)
        {
            TreeView tree = Ui.Get<TreeView>(form, "htoMcXv2i6");
            FastObjectListView list = Ui.Get<FastObjectListView>(form, "KroAIdmrvd");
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
                TreeNode root = Ui.Get<TreeView>(form, "htoMcXv2i6").Nodes.Cast<TreeNode>().Single();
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
                string folder = LoadFolder(form);
                List<clsMessageHeader> rows = ReadMessages(form, Path.Combine(folder, "inbox.mbox"));
                Assert.Equal(new[] { "Subject 1", "Subject 2", "Subject 3 你好" }, rows.Select(r => r.Subject));
                Assert.Equal(new[] { 0, 1, 2 }, rows.Select(r => r.no));
                Assert.Equal(new[] { false, true, false }, rows.Select(r => r.Att));
                Assert.Equal("Sender 1 sender1@example.com", rows[0].From);
                Assert.Equal("rcpt@example.com", rows[0].szTo);
                Assert.Contains("copy@example.com", rows[2].szCc);
                Assert.Equal(new DateTime(2024, 1, 5, 10, 0, 0, DateTimeKind.Utc).ToLocalTime().ToString(), rows[1].Date);

                FastObjectListView list = Ui.Get<FastObjectListView>(form, "KroAIdmrvd");
                list.Items[1].Selected = true;
                Ui.Call(form, "Message_lsitview_MouseClick", list, EventArgs.Empty);
                string temp = Ui.Get<string>(form, "TjCR2wlQgb");
                Assert.Equal("Subject 2", Ui.Get<Label>(form, "fjhMSmQZd8").Text);
                Assert.Equal("attached words", File.ReadAllText(temp + "note.txt"));
                Assert.Equal("note.txt", Ui.Get<ListView>(form, "kt4AukucDr").Items.Cast<ListViewItem>().Single().Text);
                Assert.Contains("Body text 2", File.ReadAllText(temp + "konversionetemps.txt"));
                list.Items[2].Selected = true;
                Ui.Call(form, "Message_lsitview_MouseClick", list, EventArgs.Empty);
                Assert.Contains("Body text 3", File.ReadAllText(temp + "konversionetemps.txt"));
            });
        }

        [Fact]
        public void TheStopButtonHaltsALoad()
        {
            Ui.Run(() =>
            {
                Form1 form = StartTests.Start();
                string folder = LoadFolder(form, 400);
                TreeView tree = Ui.Get<TreeView>(form, "htoMcXv2i6");
                FastObjectListView list = Ui.Get<FastObjectListView>(form, "KroAIdmrvd");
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
