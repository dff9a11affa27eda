using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace BrisaFen.Tests
{
    public class Office365Tests
    {
        /// <summary>The stand-in's store (the test App.config's OFFICE365_SERVER) holding one account.</summary>
        static string NewStore()
        {
            string store = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "BrisaFen.Tests", "Office365");
            if (Directory.Exists(store))
            {
                Directory.Delete(store, true);
            }
            Directory.CreateDirectory(Path.Combine(store, "user@example.com"));
            File.WriteAllText(Path.Combine(store, "user@example.com", ".password"), "secret\n");
            return Path.Combine(store, "user@example.com");
        }

        static void LogIn(string password)
        {
            Ui.On<LoginOffice365>(login =>
            {
                Ui.Get<TextBox>(login, "txtAccount").Text = "user@example.com";
                Ui.Get<TextBox>(login, "txtPassword").Text = password;
                Ui.Call(login, "btnLogin_Click", null, EventArgs.Empty);
                if (login.Visible)
                {
                    Assert.True(Ui.Wait(() => Ui.Messages.Count > 0));
                    login.Close();
                }
            });
        }

        [Fact]
        public void ARefusedLoginOpensNoMigration()
        {
            Ui.Run(() =>
            {
                NewStore();
                Form1 form = StartTests.Start();
                MailboxTests.LoadFolder(form);
                Ui.Messages.Clear();
                LogIn("wrong");
                bool opened = false;
                Ui.On<Office365>(dialog => { opened = true; dialog.Close(); });
                Ui.Call(form, "buttonConvert_Click", null, EventArgs.Empty);
                Assert.Contains(Ui.Messages, m => m.Contains("401"));
                Assert.False(Ui.Get<bool>(form, "connecting_thread"));
                Ui.Wait(() => opened, 500);
                Assert.False(opened);
            });
        }

        [Fact]
        public void LogsInAndMigratesTheCheckedMailboxes()
        {
            Ui.Run(() =>
            {
                string mailbox = NewStore();
                Form1 form = StartTests.Start();
                MailboxTests.LoadFolder(form, 31);
                LogIn("secret");
                Ui.On<Office365>(dialog =>
                {
                    Ui.Messages.Clear();
                    Ui.Call(dialog, "btnStartMigration_Click", null, EventArgs.Empty);
                    Assert.True(Ui.WaitMessage("Migration completed", 120000));
                    dialog.Close();
                });
                Ui.Call(form, "buttonConvert_Click", null, EventArgs.Empty);
                Assert.Equal("user@example.com", Ui.Get<string>(form, "defaultusername"));
                Assert.Equal(3, Directory.GetFiles(Path.Combine(mailbox, "inbox"), "*.eml").Length);
                Assert.Equal(30, Directory.GetFiles(Path.Combine(mailbox, "sent"), "*.eml").Length);
                Assert.Single(Directory.GetFiles(Path.Combine(mailbox, "sub", "archive"), "*.eml"));
                Assert.Contains(Directory.GetFiles(Path.Combine(mailbox, "inbox")), f => File.ReadAllText(f).Contains("Subject: Subject 2"));
                // Received mail, not unsent drafts.
                Assert.All(Directory.GetFiles(mailbox, "*.eml", SearchOption.AllDirectories), f => Assert.DoesNotContain("X-Unsent", File.ReadAllText(f)));
            });
        }
    }
}
