using System;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;

namespace BrisaFen
{
    public class EvaluationsDlg : Form
    {
        private Label lblTrial;
        private Label lblLimits;
        private Button btnBuyNow;
        private Button btnActivate;
        private Button btnContinue;

        public Product pd { get; set; }
        public bool license_revalidate { get; set; }

        public EvaluationsDlg()
        {
            InitializeComponent();
        }

        private void EvaluationsDlg_Load(object sender, EventArgs e)
        {
            if (pd != null)
            {
                Text = pd.pd_title;
                lblTrial.Text = "This is the trial version of " + pd.pd_title + ".";
            }
        }

        private void btnBuyNow_Click(object sender, EventArgs e)
        {
            try
            {
                Process.Start(pd.pd_buyurl);
            }
            catch (Exception ex)
            {
                MessageBox.Show(this, ex.Message, Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void btnActivate_Click(object sender, EventArgs e)
        {
            Registration registration = new Registration();
            registration.StartPosition = FormStartPosition.CenterParent;
            registration.pd = pd;
            registration.lc = ((Form1)Owner).lc;
            registration.ShowDialog(this);
            license_revalidate = registration.license_revalidate;
            registration.Dispose();
            if (license_revalidate)
            {
                Close();
            }
        }

        private void btnContinue_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void InitializeComponent()
        {
            this.lblTrial = new Label();
            this.lblLimits = new Label();
            this.btnBuyNow = new Button();
            this.btnActivate = new Button();
            this.btnContinue = new Button();
            base.SuspendLayout();
            this.lblTrial.Font = new Font("Microsoft Sans Serif", 10F, FontStyle.Bold);
            this.lblTrial.Location = new Point(12, 12);
            this.lblTrial.Name = "lblTrial";
            this.lblTrial.Size = new Size(396, 40);
            this.lblTrial.Text = "This is the trial version.";
            this.lblLimits.Location = new Point(12, 58);
            this.lblLimits.Name = "lblLimits";
            this.lblLimits.Size = new Size(396, 60);
            this.lblLimits.Text = "The trial exports or migrates only the first 30 messages of each mailbox. Buy a licence and activate it to convert every message.";
            this.btnBuyNow.Location = new Point(171, 130);
            this.btnBuyNow.Name = "btnBuyNow";
            this.btnBuyNow.Size = new Size(75, 25);
            this.btnBuyNow.TabIndex = 0;
            this.btnBuyNow.Text = "Buy Now";
            this.btnBuyNow.Click += new EventHandler(this.btnBuyNow_Click);
            this.btnActivate.Location = new Point(252, 130);
            this.btnActivate.Name = "btnActivate";
            this.btnActivate.Size = new Size(75, 25);
            this.btnActivate.TabIndex = 1;
            this.btnActivate.Text = "Activate";
            this.btnActivate.Click += new EventHandler(this.btnActivate_Click);
            this.btnContinue.Location = new Point(333, 130);
            this.btnContinue.Name = "btnContinue";
            this.btnContinue.Size = new Size(75, 25);
            this.btnContinue.TabIndex = 2;
            this.btnContinue.Text = "Continue";
            this.btnContinue.Click += new EventHandler(this.btnContinue_Click);
            base.AcceptButton = this.btnContinue;
            base.CancelButton = this.btnContinue;
            base.AutoScaleMode = AutoScaleMode.None;
            base.ClientSize = new Size(420, 167);
            base.Controls.Add(this.lblTrial);
            base.Controls.Add(this.lblLimits);
            base.Controls.Add(this.btnBuyNow);
            base.Controls.Add(this.btnActivate);
            base.Controls.Add(this.btnContinue);
            base.ActiveControl = this.btnContinue;
            base.FormBorderStyle = FormBorderStyle.FixedDialog;
            base.MaximizeBox = false;
            base.MinimizeBox = false;
            base.Name = "EvaluationsDlg";
            base.ShowInTaskbar = false;
            base.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Trial version";
            base.Load += new EventHandler(this.EvaluationsDlg_Load);
            base.ResumeLayout(false);
        }
    }
}
