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

        static string Decode(string text)
        {
            return ConvertDownlodaedPstoMBOX.DecodeFrom64(text);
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
                ComboBox security = Ui.Get<ComboBox>(dialog, "cmbSecureConnection");
                security.SelectedIndex = security.FindStringExact(Decode("5Z2H"));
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
                MailboxTests.LoadFolder(form, 31);
                Migrate(form, "user@example.com", "secret", dialog =>
                {
                    Assert.False(Ui.Get<GroupBox>(dialog, "groupBox1").Enabled);
                    Ui.Call(dialog, "btnStartMigration_Click", null, EventArgs.Empty);
                    Assert.True(Ui.WaitMessage(Decode("7JmE77+95LqC"), 120000));
                });
            });
            using (ImapClient client = server.Connect())
            {
                string folder = "INBOX/";
                IMailFolder a = client.GetFolder(folder + "inbox");
                a.Open(FolderAccess.ReadOnly);
                Assert.Equal(3, a.Count);
                Assert.Equal("Subject 2", a.GetMessage(1).Subject);
                IMailFolder b = client.GetFolder(folder + "sent");
                b.Open(FolderAccess.ReadOnly);
                Assert.Equal(30, b.Count);
                IMailFolder c = client.GetFolder(folder + "sub/archive");
                c.Open(FolderAccess.ReadOnly);
                Assert.Equal("Subject 1", c.GetMessage(0).Subject);
            }
        }

        [Fact]
        public void VerifyReportsARefusedLoginAndAMissingUserName()
        {
            Ui.Run(() =>
            {
                Form1 form = StartTests.Start();
                MailboxTests.LoadFolder(form);
                Migrate(form, "user@example.com", "wrong", dialog =>
                {
                    Assert.True(Ui.WaitMessage("Authentication failed"));
                    Assert.True(Ui.Get<GroupBox>(dialog, "groupBox1").Enabled);
                });
                Migrate(form, "", "secret", dialog => Assert.True(Ui.WaitMessage(Decode("5YWl6YeN5Y6f6Zal5L2N5rCW5bqm"))));
            });
        }
    }
}
