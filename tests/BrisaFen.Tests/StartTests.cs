using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace BrisaFen.Tests
{
    public class StartTests
    {
        /// <summary>Starts the program as Program.Main does; closes the trial's evaluation dialog as a user would.</summary>
        internal static Form1 Start()
        {
            bool evaluationShown = false;
            Ui.On<EvaluationsDlg>(dialog => { evaluationShown = true; dialog.Close(); });
            Splasher.Show(typeof(frmSplash));
            Form1 form = new Form1();
            form.Show();
            Assert.True(Ui.Wait(() => evaluationShown && form.Visible));
            return form;
        }

        [Fact]
        public void StartShowsTheMainWindowInTheTrial()
        {
            Ui.Run(() =>
            {
                Form1 form = Start();
                Assert.Empty(Ui.Get<TreeView>(form, "treeView1").Nodes);
                Assert.Contains(Ui.Get<string>(form, "D4DRHC8Wa5"), form.Text);
                Assert.DoesNotContain(Application.OpenForms.Cast<Form>(), f => f is frmSplash);
            });
        }
    }
}
