using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Windows.Forms;
using MailKit;
using MailKit.Net.Imap;
using MailKit.Security;
using Xunit;

namespace BrisaFen.Tests
{
    /// <summary>A dovecot on 127.0.0.1 with the user of tests/BrisaFen.Tests/dovecot/passwd, for the tests of this class.</summary>
    public sealed class Dovecot : IDisposable
    {
        public readonly int Port;
        readonly string config;

        public Dovecot()
        {
            TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            Port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            string dir = Mail.NewFolder();
            string source = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "dovecot");
            Directory.CreateDirectory(Path.Combine(dir, "home"));
            File.Copy(Path.Combine(source, "passwd"), Path.Combine(dir, "passwd"));
            config = Path.Combine(dir, "dovecot.conf");
            File.WriteAllText(config, File.ReadAllText(Path.Combine(source, "dovecot.conf")).Replace("@DIR@", dir).Replace("@PORT@", Port.ToString()));
            Run("chmod", "-R a+rwx \"" + dir + "\"");
            Run("dovecot", "-c \"" + config + "\"");
        }

        static void Run(string file, string arguments)
        {
            Process process = Process.Start(new ProcessStartInfo(file, arguments) { UseShellExecute = false });
            process.WaitForExit();
            Assert.Equal(0, process.ExitCode);
        }

        public ImapClient Connect()
        {
            ImapClient client = new ImapClient();
            client.Connect("127.0.0.1", Port, SecureSocketOptions.None);
            client.Authenticate("user@example.com", "secret");
            return client;
        }

        public void Dispose()
        {
            Run("dovecot", "-c \"" + config + "\" stop");
        }
    }

    public class ImapTests : IClassFixture<Dovecot>
    {
        readonly Dovecot server;

        public ImapTests(Dovecot server)
        {
            this.server = server;
        }

        /// <summary>Opens the migrate dialog from the menu, fills the credentials and clicks Verify; then runs the rest.</summary>
        void Migrate(Form1 form, string user, string password, Action<GMailMigration> then)
        {
            Ui.On<GMailMigration>(dialog =>
            {
                Ui.Get<TextBox>(dialog, "txtHostServer").Text = "127.0.0.1";
                Ui.Get<TextBox>(dialog, "txtUsername").Text = user;
                Ui.Get<TextBox>(dialog, "txtPassword").Text = password;
                Ui.Get<TextBox>(dialog, "txtPort").Text = server.Port.ToString();
                Ui.Call(dialog, "btnVerifyCredentials_Click", null, EventArgs.Empty);
                then(dialog);
                dialog.Close();
            });
            Ui.Call(form, "toolStripMenuItem2_Click", null, EventArgs.Empty);
        }

        [Fact]
        public void MigratesTheCheckedMailboxesToTheServer()
        {
            Ui.Run(() =>
            {
                Form1 form = StartTests.Start();
                MailboxTests.LoadFolder(form, 31, extra: folder => Mail.Mbox(folder, "drafts", 2));
                Migrate(form, "user@example.com", "secret", dialog =>
                {
                    Assert.False(Ui.Get<GroupBox>(dialog, "groupBox1").Enabled);
                    int shown = Ui.Messages.Count;
                    Ui.Call(dialog, "btnStartMigration_Click", null, EventArgs.Empty);
                    // The migration ends with a message box.
                    Assert.True(Ui.Wait(() => Ui.Messages.Count > shown, 120000));
                });
            });
            using (ImapClient client = server.Connect())
            {
                IMailFolder a = Migrated(client, "inbox");
                Assert.Equal(3, a.Count);
                Assert.Equal("Subject 2", a.GetMessage(1).Subject);
                Assert.Equal(30, Migrated(client, "sent").Count);
                Assert.Equal("Subject 1", Migrated(client, "archive").GetMessage(0).Subject);
                Assert.Equal(2, Migrated(client, "drafts").Count);
            }
        }

        [Fact]
        public void ClosingTheWindowDuringAMigrationCopiesNoMessageTwice()
        {
            Ui.Run(() =>
            {
                Form1 form = StartTests.Start();
                string folder = Mail.NewFolder();
                Mail.Mbox(folder, "closed.mbox", 20);
                MailboxTests.Load(form, folder);
                Migrate(form, "user@example.com", "secret", dialog =>
                {
                    // The window is closed as the first message's progress is shown.
                    Label status = Ui.Get<Label>(dialog, "label7");
                    status.TextChanged += (sender, e) =>
                    {
                        if (status.Text.Contains("Subject ") && dialog.Visible)
                        {
                            dialog.Close();
                        }
                    };
                    Ui.Call(dialog, "btnStartMigration_Click", null, EventArgs.Empty);
                    Assert.True(Ui.Wait(() => !dialog.Visible));
                });
            });
            using (ImapClient client = server.Connect())
            {
                // The migration goes on to the mailbox's end, each message once.
                IMailFolder closed = Migrated(client, "closed");
                int count = -1;
                DateTime end = DateTime.Now.AddSeconds(30);
                while (DateTime.Now < end && closed.Count != count)
                {
                    count = closed.Count;
                    System.Threading.Thread.Sleep(2000);
                    client.NoOp();
                }
                Assert.Equal(20, closed.Count);
            }
        }

        /// <summary>The folder a mailbox migrated to: its name ends with the mailbox's name and holds more.</summary>
        static IMailFolder Migrated(ImapClient client, string mailbox)
        {
            IMailFolder folder = client.GetFolders(client.PersonalNamespaces[0]).Single(f => f.Name != mailbox && f.Name.EndsWith(mailbox));
            folder.Open(FolderAccess.ReadOnly);
            return folder;
        }

        [Fact]
        public void VerifyReportsARefusedLoginAndAMissingUserName()
        {
            Ui.Run(() =>
            {
                Form1 form = StartTests.Start();
                MailboxTests.LoadFolder(form);
                int shown = 0;
                Migrate(form, "user@example.com", "wrong", dialog =>
                {
                    Assert.True(Ui.WaitMessage("Authentication failed"));
                    Assert.True(Ui.Get<GroupBox>(dialog, "groupBox1").Enabled);
                    shown = Ui.Messages.Count;
                });
                // A missing user name is reported before any connection is tried.
                Migrate(form, "", "secret", dialog =>
                {
                    Assert.True(Ui.Wait(() => Ui.Messages.Count > shown));
                    Assert.Equal("", Ui.Get<string>(dialog, "GmailError"));
                });
            });
        }
    }
}
