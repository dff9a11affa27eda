using System;
using System.Drawing;
using System.Windows.Forms;
using BrisaFen.Licensing;

namespace BrisaFen
{
    public class Registration : Form
    {
        private Label lblInfo;
        private Label lblEmail;
        private Label lblSerial;
        private TextBox txtEmail;
        private TextBox txtSerial;
        private Button btnActivate;
        private Button btnCancel;

        public Product pd { get; set; }
        public Lisense lc { get; set; }
        public bool license_revalidate { get; set; }

        public Registration()
        {
            InitializeComponent();
        }

        private string Caption
        {
            get { return pd != null ? pd.pd_title : Text; }
        }

        private void Registration_Load(object sender, EventArgs e)
        {
            if (pd != null)
            {
                Text = pd.pd_title;
            }
        }

        private void btnActivate_Click(object sender, EventArgs e)
        {
            string email = txtEmail.Text.Trim();
            string serial = txtSerial.Text.Trim();
            if (email.Length == 0)
            {
                MessageBox.Show(this, "Please enter the e-mail address you bought the licence with.", Caption, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            if (serial.Length == 0)
            {
                MessageBox.Show(this, "Please enter your serial number.", Caption, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            string product = pd != null ? pd.pd_title : null;
            string plan;
            string reason;
            if (!LicenseServer.Activate(product, email, serial, out plan, out reason))
            {
                MessageBox.Show(this, reason, Caption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            if (lc == null)
            {
                lc = new Lisense();
            }
            lc.email_id = email;
            lc.serial_no = serial;
            lc.Product = product;
            lc.Plan = plan;
            lc.STATUS = "Active";
            license_revalidate = true;
            DialogResult = DialogResult.OK;
            Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void InitializeComponent()
        {
            this.lblInfo = new Label();
            this.lblEmail = new Label();
            this.lblSerial = new Label();
            this.txtEmail = new TextBox();
            this.txtSerial = new TextBox();
            this.btnActivate = new Button();
            this.btnCancel = new Button();
            base.SuspendLayout();
            this.lblInfo.Location = new Point(12, 12);
            this.lblInfo.Name = "lblInfo";
            this.lblInfo.Size = new Size(396, 34);
            this.lblInfo.Text = "Enter the e-mail address and the serial number you received when you bought the licence.";
            this.lblEmail.Location = new Point(12, 58);
            this.lblEmail.Name = "lblEmail";
            this.lblEmail.Size = new Size(100, 23);
            this.lblEmail.Text = "E-mail:";
            this.lblEmail.TextAlign = ContentAlignment.MiddleLeft;
            this.txtEmail.Location = new Point(118, 58);
            this.txtEmail.Name = "txtEmail";
            this.txtEmail.Size = new Size(290, 20);
            this.txtEmail.TabIndex = 0;
            this.lblSerial.Location = new Point(12, 90);
            this.lblSerial.Name = "lblSerial";
            this.lblSerial.Size = new Size(100, 23);
            this.lblSerial.Text = "Serial number:";
            this.lblSerial.TextAlign = ContentAlignment.MiddleLeft;
            this.txtSerial.Location = new Point(118, 90);
            this.txtSerial.Name = "txtSerial";
            this.txtSerial.Size = new Size(290, 20);
            this.txtSerial.TabIndex = 1;
            this.btnActivate.Location = new Point(252, 130);
            this.btnActivate.Name = "btnActivate";
            this.btnActivate.Size = new Size(75, 25);
            this.btnActivate.TabIndex = 2;
            this.btnActivate.Text = "Activate";
            this.btnActivate.Click += new EventHandler(this.btnActivate_Click);
            this.btnCancel.Location = new Point(333, 130);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new Size(75, 25);
            this.btnCancel.TabIndex = 3;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.Click += new EventHandler(this.btnCancel_Click);
            base.AcceptButton = this.btnActivate;
            base.CancelButton = this.btnCancel;
            base.AutoScaleMode = AutoScaleMode.None;
            base.ClientSize = new Size(420, 167);
            base.Controls.Add(this.lblInfo);
            base.Controls.Add(this.lblEmail);
            base.Controls.Add(this.txtEmail);
            base.Controls.Add(this.lblSerial);
            base.Controls.Add(this.txtSerial);
            base.Controls.Add(this.btnActivate);
            base.Controls.Add(this.btnCancel);
            base.FormBorderStyle = FormBorderStyle.FixedDialog;
            base.MaximizeBox = false;
            base.MinimizeBox = false;
            base.Name = "Registration";
            base.ShowInTaskbar = false;
            base.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Registration";
            base.Load += new EventHandler(this.Registration_Load);
            base.ResumeLayout(false);
            base.PerformLayout();
        }
    }
}
