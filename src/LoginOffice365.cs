// Office 365 sign-in dialog: checks the account against the Exchange server named by the SERVER setting.
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Drawing;
using System.Windows.Forms;
using Microsoft.Exchange.WebServices.Data;

namespace BrisaFen
{
    public class LoginOffice365 : Form
    {
        private Label lblAccount;
        private Label lblPassword;
        private TextBox txtAccount;
        private TextBox txtPassword;
        private Button btnLogin;
        private Button btnCancel;

        public string SERVER { get; set; }
        public ExchangeService exchange_client { get; set; }
        public List<string> MailBoxList { get; set; }
        public string usertype { get; set; }
        public string username { get; set; }
        public bool connecting_thread { get; set; }

        public LoginOffice365()
        {
            this.InitializeComponent();
            this.MailBoxList = new List<string>();
            this.connecting_thread = false;
        }

        private void btnLogin_Click(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(this.txtAccount.Text.Trim()))
            {
                MessageBox.Show("Please enter the Office 365 account (e-mail address).", "Office 365", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                this.txtAccount.Focus();
                return;
            }
            if (string.IsNullOrEmpty(this.txtPassword.Text))
            {
                MessageBox.Show("Please enter the password.", "Office 365", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                this.txtPassword.Focus();
                return;
            }
            string server = string.IsNullOrEmpty(this.SERVER) ? null : ConfigurationManager.AppSettings[this.SERVER];
            if (string.IsNullOrEmpty(server))
            {
                MessageBox.Show("The Office 365 server setting (" + this.SERVER + ") is missing from the configuration.", "Office 365", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }
            string account = this.txtAccount.Text.Trim();
            this.Cursor = Cursors.WaitCursor;
            try
            {
                ExchangeService service = new ExchangeService(ExchangeVersion.Exchange2013_SP1);
                service.Credentials = new WebCredentials(account, this.txtPassword.Text);
                service.Url = new Uri(server);
                Folder.Bind(service, new FolderId(WellKnownFolderName.MsgFolderRoot));
                this.exchange_client = service;
                this.MailBoxList = new List<string> { account };
                this.usertype = "user";
                this.username = account;
                this.connecting_thread = true;
            }
            catch (Exception ex)
            {
                this.connecting_thread = false;
                this.Cursor = Cursors.Default;
                MessageBox.Show(ex.Message, "Office 365", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }
            this.Cursor = Cursors.Default;
            this.DialogResult = DialogResult.OK;
            base.Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            base.Close();
        }

        private void InitializeComponent()
        {
            this.lblAccount = new Label();
            this.lblPassword = new Label();
            this.txtAccount = new TextBox();
            this.txtPassword = new TextBox();
            this.btnLogin = new Button();
            this.btnCancel = new Button();
            base.SuspendLayout();
            this.lblAccount.AutoSize = true;
            this.lblAccount.Location = new Point(20, 24);
            this.lblAccount.Name = "lblAccount";
            this.lblAccount.Text = "Office 365 account (e-mail)";
            this.txtAccount.Location = new Point(200, 20);
            this.txtAccount.Name = "txtAccount";
            this.txtAccount.Size = new Size(260, 22);
            this.txtAccount.TabIndex = 0;
            this.lblPassword.AutoSize = true;
            this.lblPassword.Location = new Point(20, 60);
            this.lblPassword.Name = "lblPassword";
            this.lblPassword.Text = "Password";
            this.txtPassword.Location = new Point(200, 56);
            this.txtPassword.Name = "txtPassword";
            this.txtPassword.Size = new Size(260, 22);
            this.txtPassword.TabIndex = 1;
            this.txtPassword.UseSystemPasswordChar = true;
            this.btnLogin.Location = new Point(260, 100);
            this.btnLogin.Name = "btnLogin";
            this.btnLogin.Size = new Size(96, 32);
            this.btnLogin.TabIndex = 2;
            this.btnLogin.Text = "Login";
            this.btnLogin.UseVisualStyleBackColor = true;
            this.btnLogin.Click += new EventHandler(this.btnLogin_Click);
            this.btnCancel.Location = new Point(364, 100);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new Size(96, 32);
            this.btnCancel.TabIndex = 3;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new EventHandler(this.btnCancel_Click);
            base.AcceptButton = this.btnLogin;
            base.CancelButton = this.btnCancel;
            base.ClientSize = new Size(484, 150);
            base.Controls.Add(this.lblAccount);
            base.Controls.Add(this.txtAccount);
            base.Controls.Add(this.lblPassword);
            base.Controls.Add(this.txtPassword);
            base.Controls.Add(this.btnLogin);
            base.Controls.Add(this.btnCancel);
            base.FormBorderStyle = FormBorderStyle.FixedDialog;
            base.MaximizeBox = false;
            base.MinimizeBox = false;
            base.Name = "LoginOffice365";
            base.ShowInTaskbar = false;
            this.Text = "Office 365 Login";
            base.ResumeLayout(false);
            base.PerformLayout();
        }
    }
}
