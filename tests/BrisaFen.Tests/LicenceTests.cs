using System;
using System.Windows.Forms;
using OutlookStyleControls;
using Xunit;

namespace BrisaFen.Tests
{
    public class LicenceTests
    {
        [Fact]
        public void RegistrationIsRefusedAndTheStartStaysInTheTrial()
        {
            Ui.Run(() =>
            {
                Form1 form = StartTests.Start();
                string title = form.Text;
                string trial = Ui.Get<string>(form, "ProgVersion");
                Ui.On<Registration>(registration =>
                {
                    Ui.Get<TextBox>(registration, "txtEmail").Text = "buyer@example.com";
                    Ui.Call(registration, "btnActivate_Click", null, EventArgs.Empty);
                    Assert.True(Ui.WaitMessage("serial number"));
                    Ui.Messages.Clear();
                    Ui.Get<TextBox>(registration, "txtSerial").Text = "ABCD-1234-EFGH-5678";
                    Ui.Call(registration, "btnActivate_Click", null, EventArgs.Empty);
                    Assert.True(Ui.WaitMessage("refused"));
                    Assert.False(registration.license_revalidate);
                    registration.Close();
                });
                Ui.Call(form, "ToolStripMenuItemLicense_Click", null, EventArgs.Empty);
                Assert.Equal(title, form.Text);
                Assert.Equal(trial, Ui.Get<string>(form, "ProgVersion"));
            });
        }

        [Fact]
        public void TheOutlookBarAndTheCloseQuestion()
        {
            Ui.Run(() =>
            {
                Form1 form = StartTests.Start();
                OutlookBar bar = Ui.Get<OutlookBar>(form, "outlookBar1");
                Ui.Call(form, "outlookBar1_ButtonClick", bar, new OutlookBar.ButtonClickEventArgs(bar.Buttons[5]));
                Assert.Equal(CommonLabel.menu_help, Ui.Get<Label>(form, "labelPageTitle").Text);
                Assert.False(Ui.Get<Panel>(form, "panelConverter").Visible);
                Ui.Call(form, "outlookBar1_ButtonClick", bar, new OutlookBar.ButtonClickEventArgs(bar.Buttons[0]));
                Assert.True(Ui.Get<Panel>(form, "panelConverter").Visible);

                Ui.Answer = DialogResult.No;
                Ui.Call(form, "toolStripMenuItem4_Click", null, EventArgs.Empty);
                Assert.True(Ui.WaitMessage("Do you want to exit?"));
                Assert.True(form.Visible);
                Ui.Answer = DialogResult.Yes;
                form.Close();
                Assert.True(Ui.Wait(() => form.IsDisposed));
            });
        }
    }
}
