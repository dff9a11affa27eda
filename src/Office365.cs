// Office 365 migration: uploads the checked MBOX files, one mailbox folder per file, through the Exchange service
// the login dialog opened. Sister form of GMailMigration.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Aspose.Email;
using Aspose.Email.Mapi;
using Aspose.Email.Storage.Mbox;
using Microsoft.Exchange.WebServices.Data;

namespace BrisaFen
{
    public class Office365 : Form
    {
        private List<TreeNode> ftstatusNodeCol;
        private IContainer components;
        private Panel panel1;
        private GroupBox groupBox2;
        private TreeView trv_DestinationToView;
        private Label lblCaption;
        private Label labelX;
        private GroupBox groupBox1;
        private Label label1;
        private Label lblAccount;
        private Label label3;
        private Label lblMailbox;
        private GroupBox groupBox6;
        private GroupBox groupBox5;
        private CheckBox chkDateFilter;
        private Label label4;
        private Label label5;
        private DateTimePicker dtpEndDate;
        private DateTimePicker dtpStartDate;
        private Button btnStartMigration;
        private GroupBox groupBox4;
        private Label label7;
        private ProgressBar progressBar1;
        private Button btnProcess;
        private Panel pnlSpinner;
        private MRG.Controls.UI.LoadingCircle spinner;
        private Label lblSpinner;
        public string tempPath { get; set; }
        public TreeView treeView { get; set; }
        public string SoftwareAs { get; set; }
        public string SourceOLMPath { get; set; }
        public List<clsFolderList> FolderList { get; set; }
        public ExchangeService exservices { get; set; }
        public bool connecting_thread { get; set; }
        public List<string> MailBoxList { get; set; }
        public string username { get; set; }
        public string usertype { get; set; }
        public Product pd { get; set; }
        public string Plan { get; set; }
        public List<sourceFileList> sourceFileListData { get; set; }
        public string DestinationStoreName { get; set; }

        public Office365()
        {
            this.InitializeComponent();
            this.ftstatusNodeCol = new List<TreeNode>();
        }

        private string Title
        {
            get { return this.pd != null && !string.IsNullOrEmpty(this.pd.pd_title) ? this.pd.pd_title : "Office 365"; }
        }

        private void Office365_Load(object sender, EventArgs e)
        {
            this.labelX.Text = this.username;
            this.lblAccount.Text = this.username + (string.IsNullOrEmpty(this.usertype) ? "" : " (" + this.usertype + ")");
            this.lblMailbox.Text = this.MailBoxList != null ? string.Join(", ", this.MailBoxList) : "";
            this.CopySourceTree();
            if (this.trv_DestinationToView.Nodes.Count > 0)
            {
                this.trv_DestinationToView.ExpandAll();
                this.trv_DestinationToView.SelectedNode = this.trv_DestinationToView.Nodes[0];
            }
        }

        private void CopySourceTree()
        {
            if (this.treeView == null)
            {
                return;
            }
            foreach (TreeNode sourceNode in this.treeView.Nodes)
            {
                TreeNode treeNode = this.trv_DestinationToView.Nodes.Add(sourceNode.Text, sourceNode.Text);
                this.ftstatusNodeCol.Add(treeNode);
                this.iterateTree(sourceNode, treeNode);
                treeNode.Checked = true;
            }
        }

        private void iterateTree(TreeNode tvNode, TreeNode Node)
        {
            foreach (TreeNode sourceNode in tvNode.Nodes)
            {
                TreeNode treeNode = Node.Nodes.Add(sourceNode.Text, sourceNode.Text);
                this.ftstatusNodeCol.Add(treeNode);
                this.iterateTree(sourceNode, treeNode);
            }
        }

        private void trv_DestinationToView_AfterCheck(object sender, TreeViewEventArgs e)
        {
            this.CheckforAllTreeCheckedStatus(e.Node, e.Node.Checked);
        }

        private void CheckforAllTreeCheckedStatus(TreeNode RootNode, bool checkstatus)
        {
            foreach (TreeNode treeNode in RootNode.Nodes)
            {
                if (treeNode.Checked != checkstatus)
                {
                    treeNode.Checked = checkstatus;
                }
                this.CheckforAllTreeCheckedStatus(treeNode, checkstatus);
            }
        }

        private bool ParseTreeCheckedStatus(string pathname)
        {
            bool result = false;
            foreach (TreeNode treeNode in this.ftstatusNodeCol)
            {
                if (treeNode.FullPath == pathname)
                {
                    result = treeNode.Checked;
                    break;
                }
            }
            return result;
        }

        private void btnStartMigration_Click(object sender, EventArgs e)
        {
            if (this.sourceFileListData == null)
            {
                return;
            }
            this.DisableMigrationControls();
            BackgroundWorker backgroundWorker = new BackgroundWorker();
            backgroundWorker.DoWork += this.LoadData;
            backgroundWorker.RunWorkerAsync();
        }

        public void LoadData(object sender, DoWorkEventArgs doWorkEventArgs)
        {
            this.MigrateSourceFiles();
            this.RunOnUi(this.EnableMigrationControls);
        }

        public void MigrateSourceFiles()
        {
            bool dateFilter = false;
            DateTime startDate = DateTime.MinValue;
            DateTime endDate = DateTime.MaxValue;
            this.RunOnUi(delegate
            {
                dateFilter = this.chkDateFilter.Checked;
                startDate = this.dtpStartDate.Value;
                endDate = this.dtpEndDate.Value;
            });
            FolderId root = new FolderId(WellKnownFolderName.MsgFolderRoot);
            foreach (sourceFileList sourceFileList in this.sourceFileListData)
            {
                bool isChecked = false;
                this.RunOnUi(delegate { isChecked = this.ParseTreeCheckedStatus(sourceFileList.FilePath); });
                if (!isChecked)
                {
                    this.SetStatus(sourceFileList, "Not selected");
                    continue;
                }
                this.SetStatus(sourceFileList, "Migrating");
                // The folder path of the file below the loaded folder, as GMailMigration names its IMAP folders.
                string folderName = Path.ChangeExtension(sourceFileList.FilePath.Replace(sourceFileList.SourceFolderPath, ""), null);
                int failed = 0;
                try
                {
                    FolderId folderId = root;
                    foreach (string name in folderName.Split(new[] { Path.DirectorySeparatorChar }, StringSplitOptions.RemoveEmptyEntries))
                    {
                        folderId = this.GetOrCreateFolder(folderId, name);
                    }
                    using (MboxrdStorageReader mboxrdStorageReader = new MboxrdStorageReader(sourceFileList.FilePath, true))
                    {
                        int total = mboxrdStorageReader.GetTotalItemsCount();
                        this.RunOnUi(delegate
                        {
                            this.progressBar1.Maximum = Math.Max(total, 1);
                            this.progressBar1.Value = 0;
                            this.label7.Text = "Migrating: " + folderName;
                        });
                        int num = 0;
                        MailMessage mailMessage = mboxrdStorageReader.ReadNextMessage();
                        while (mailMessage != null)
                        {
                            // The trial edition migrates 30 messages of each file.
                            if (!(this.SoftwareAs != ConvertDownlodaedPstoMBOX.DecodeFrom64("TERzdGF0dXM=") && num > 29))
                            {
                                string subject = "";
                                try
                                {
                                    MapiMessage mapiMessage = MapiMessage.FromMailMessage(mailMessage);
                                    subject = mapiMessage.Subject;
                                    if (!dateFilter || this.wasReceivedWithinDateRange(mapiMessage.DeliveryTime, startDate, endDate))
                                    {
                                        this.UploadMessage(mapiMessage, folderId);
                                    }
                                }
                                catch (Exception)
                                {
                                    failed++;
                                }
                                int current = num + 1;
                                this.RunOnUi(delegate
                                {
                                    this.progressBar1.Value = Math.Min(current, this.progressBar1.Maximum);
                                    this.label7.Text = current.ToString() + "/" + total.ToString() + " : " + subject;
                                });
                            }
                            num++;
                            mailMessage = mboxrdStorageReader.ReadNextMessage();
                        }
                    }
                    this.SetStatus(sourceFileList, failed == 0 ? "Completed" : "Completed, " + failed.ToString() + " message(s) failed");
                }
                catch (Exception ex)
                {
                    this.SetStatus(sourceFileList, "Failed: " + ex.Message);
                }
            }
        }

        private FolderId GetOrCreateFolder(FolderId root, string folderName)
        {
            foreach (Folder folder in this.exservices.FindFolders(root, new FolderView(1000)).Folders)
            {
                if (string.Equals(folder.DisplayName, folderName, StringComparison.OrdinalIgnoreCase))
                {
                    return folder.Id;
                }
            }
            Folder newFolder = new Folder(this.exservices);
            newFolder.DisplayName = folderName;
            newFolder.Save(root);
            return newFolder.Id;
        }

        private void UploadMessage(MapiMessage mapiMessage, FolderId folderId)
        {
            string folder = string.IsNullOrEmpty(this.tempPath) ? Path.GetTempPath() : this.tempPath;
            Directory.CreateDirectory(folder);
            string emlPath = Path.Combine(folder, this.GetFormNumber() + ".eml");
            mapiMessage.Save(emlPath, SaveOptions.DefaultEml);
            try
            {
                EmailMessage emailMessage = new EmailMessage(this.exservices);
                emailMessage.MimeContent = new MimeContent("UTF-8", File.ReadAllBytes(emlPath));
                // PidTagMessageFlags = MSGFLAG_READ: a received message, not an unsent draft.
                emailMessage.SetExtendedProperty(new ExtendedPropertyDefinition(0x0E07, MapiPropertyType.Integer), 1);
                emailMessage.Save(folderId);
            }
            finally
            {
                File.Delete(emlPath);
            }
        }

        public string GetFormNumber()
        {
            byte[] bytes = Guid.NewGuid().ToByteArray();
            uint number = BitConverter.ToUInt32(bytes, 0) ^ BitConverter.ToUInt32(bytes, 4) ^ BitConverter.ToUInt32(bytes, 8) ^ BitConverter.ToUInt32(bytes, 12);
            return number.ToString();
        }

        private bool wasReceivedWithinDateRange(DateTime date, DateTime startDate, DateTime endDate)
        {
            return startDate < date && date < endDate;
        }

        private void SetStatus(sourceFileList file, string status)
        {
            this.RunOnUi(delegate { file.Status = status; });
        }

        private void RunOnUi(MethodInvoker action)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(action);
            }
            else
            {
                action();
            }
        }

        private void DisableMigrationControls()
        {
            this.trv_DestinationToView.Enabled = false;
            this.groupBox1.Enabled = false;
            this.groupBox6.Enabled = false;
            this.groupBox2.Enabled = false;
            this.btnProcess.Enabled = false;
            this.pnlSpinner.Visible = true;
            this.spinner.Active = true;
        }

        private void EnableMigrationControls()
        {
            this.trv_DestinationToView.Enabled = true;
            this.groupBox1.Enabled = true;
            this.groupBox6.Enabled = true;
            this.groupBox2.Enabled = true;
            this.btnProcess.Enabled = true;
            this.progressBar1.Value = 0;
            this.pnlSpinner.Visible = false;
            this.spinner.Active = false;
            this.label7.Text = "Migration completed";
            MessageBox.Show("Migration completed", this.Title, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
        }

        private void btnProcess_Click(object sender, EventArgs e)
        {
            base.Close();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new Container();
            this.panel1 = new Panel();
            this.groupBox2 = new GroupBox();
            this.trv_DestinationToView = new TreeView();
            this.lblCaption = new Label();
            this.labelX = new Label();
            this.groupBox1 = new GroupBox();
            this.label1 = new Label();
            this.lblAccount = new Label();
            this.label3 = new Label();
            this.lblMailbox = new Label();
            this.groupBox6 = new GroupBox();
            this.groupBox5 = new GroupBox();
            this.chkDateFilter = new CheckBox();
            this.label4 = new Label();
            this.label5 = new Label();
            this.dtpEndDate = new DateTimePicker();
            this.dtpStartDate = new DateTimePicker();
            this.btnStartMigration = new Button();
            this.groupBox4 = new GroupBox();
            this.label7 = new Label();
            this.progressBar1 = new ProgressBar();
            this.btnProcess = new Button();
            this.pnlSpinner = new Panel();
            this.spinner = new MRG.Controls.UI.LoadingCircle();
            this.lblSpinner = new Label();
            this.panel1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.groupBox6.SuspendLayout();
            this.groupBox5.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.pnlSpinner.SuspendLayout();
            base.SuspendLayout();
            this.trv_DestinationToView.CheckBoxes = true;
            this.trv_DestinationToView.Dock = DockStyle.Fill;
            this.trv_DestinationToView.FullRowSelect = true;
            this.trv_DestinationToView.HideSelection = false;
            this.trv_DestinationToView.Name = "trv_DestinationToView";
            this.trv_DestinationToView.PathSeparator = Path.DirectorySeparatorChar.ToString();
            this.trv_DestinationToView.TabIndex = 21;
            this.trv_DestinationToView.AfterCheck += new TreeViewEventHandler(this.trv_DestinationToView_AfterCheck);
            this.groupBox2.Controls.Add(this.trv_DestinationToView);
            this.groupBox2.Dock = DockStyle.Fill;
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Padding = new System.Windows.Forms.Padding(4);
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Source folders";
            this.panel1.Controls.Add(this.groupBox2);
            this.panel1.Dock = DockStyle.Left;
            this.panel1.Name = "panel1";
            this.panel1.Padding = new System.Windows.Forms.Padding(8, 12, 8, 12);
            this.panel1.Size = new Size(317, 540);
            this.panel1.TabIndex = 7;
            this.lblCaption.AutoSize = true;
            this.lblCaption.Font = new Font("Microsoft Sans Serif", 10.25f, FontStyle.Bold, GraphicsUnit.Pixel, 0);
            this.lblCaption.Location = new Point(333, 20);
            this.lblCaption.Name = "lblCaption";
            this.lblCaption.Text = "Connected as:";
            this.labelX.AutoSize = true;
            this.labelX.Font = new Font("Microsoft Sans Serif", 10.25f, FontStyle.Bold, GraphicsUnit.Pixel, 0);
            this.labelX.ForeColor = Color.Green;
            this.labelX.Location = new Point(460, 20);
            this.labelX.Name = "labelX";
            this.label1.AutoSize = true;
            this.label1.Location = new Point(24, 32);
            this.label1.Name = "label1";
            this.label1.Text = "Account";
            this.lblAccount.AutoSize = true;
            this.lblAccount.Location = new Point(160, 32);
            this.lblAccount.Name = "lblAccount";
            this.label3.AutoSize = true;
            this.label3.Location = new Point(24, 64);
            this.label3.Name = "label3";
            this.label3.Text = "Mailbox";
            this.lblMailbox.AutoSize = true;
            this.lblMailbox.Location = new Point(160, 64);
            this.lblMailbox.Name = "lblMailbox";
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.lblAccount);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.lblMailbox);
            this.groupBox1.Location = new Point(327, 50);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new Size(655, 100);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Office 365 account";
            this.chkDateFilter.AutoSize = true;
            this.chkDateFilter.Location = new Point(9, 0);
            this.chkDateFilter.Name = "chkDateFilter";
            this.chkDateFilter.TabIndex = 4;
            this.chkDateFilter.Text = "Filter by date";
            this.chkDateFilter.UseVisualStyleBackColor = true;
            this.label5.AutoSize = true;
            this.label5.Location = new Point(25, 41);
            this.label5.Name = "label5";
            this.label5.Text = "Start date";
            this.dtpStartDate.Location = new Point(120, 36);
            this.dtpStartDate.Name = "dtpStartDate";
            this.dtpStartDate.Size = new Size(485, 22);
            this.dtpStartDate.TabIndex = 0;
            this.label4.AutoSize = true;
            this.label4.Location = new Point(25, 74);
            this.label4.Name = "label4";
            this.label4.Text = "End date";
            this.dtpEndDate.Location = new Point(120, 69);
            this.dtpEndDate.Name = "dtpEndDate";
            this.dtpEndDate.Size = new Size(485, 22);
            this.dtpEndDate.TabIndex = 1;
            this.groupBox5.Controls.Add(this.chkDateFilter);
            this.groupBox5.Controls.Add(this.label4);
            this.groupBox5.Controls.Add(this.label5);
            this.groupBox5.Controls.Add(this.dtpEndDate);
            this.groupBox5.Controls.Add(this.dtpStartDate);
            this.groupBox5.Location = new Point(16, 30);
            this.groupBox5.Name = "groupBox5";
            this.groupBox5.Size = new Size(624, 106);
            this.groupBox5.TabIndex = 30;
            this.groupBox5.TabStop = false;
            this.btnStartMigration.BackColor = Color.Gray;
            this.btnStartMigration.FlatStyle = FlatStyle.Flat;
            this.btnStartMigration.ForeColor = Color.White;
            this.btnStartMigration.Location = new Point(117, 146);
            this.btnStartMigration.Name = "btnStartMigration";
            this.btnStartMigration.Size = new Size(231, 39);
            this.btnStartMigration.TabIndex = 2;
            this.btnStartMigration.Text = "Start migration";
            this.btnStartMigration.UseVisualStyleBackColor = false;
            this.btnStartMigration.Click += new EventHandler(this.btnStartMigration_Click);
            this.groupBox6.Controls.Add(this.groupBox5);
            this.groupBox6.Controls.Add(this.btnStartMigration);
            this.groupBox6.Location = new Point(327, 160);
            this.groupBox6.Name = "groupBox6";
            this.groupBox6.Size = new Size(655, 199);
            this.groupBox6.TabIndex = 1;
            this.groupBox6.TabStop = false;
            this.groupBox6.Text = "Migration options";
            this.spinner.Location = new Point(0, 4);
            this.spinner.Name = "spinner";
            this.spinner.Size = new Size(49, 30);
            this.spinner.Active = false;
            this.lblSpinner.AutoSize = true;
            this.lblSpinner.Location = new Point(57, 10);
            this.lblSpinner.Name = "lblSpinner";
            this.lblSpinner.Text = "Migrating, please wait...";
            this.pnlSpinner.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.pnlSpinner.BorderStyle = BorderStyle.FixedSingle;
            this.pnlSpinner.Controls.Add(this.spinner);
            this.pnlSpinner.Controls.Add(this.lblSpinner);
            this.pnlSpinner.Location = new Point(309, 96);
            this.pnlSpinner.Name = "pnlSpinner";
            this.pnlSpinner.Size = new Size(327, 38);
            this.pnlSpinner.TabIndex = 23;
            this.pnlSpinner.Visible = false;
            this.label7.AutoSize = true;
            this.label7.Location = new Point(21, 41);
            this.label7.Name = "label7";
            this.label7.Text = "Ready";
            this.progressBar1.Location = new Point(25, 75);
            this.progressBar1.Name = "progressBar1";
            this.progressBar1.Size = new Size(615, 12);
            this.progressBar1.TabIndex = 0;
            this.btnProcess.BackColor = Color.DarkGray;
            this.btnProcess.FlatStyle = FlatStyle.Flat;
            this.btnProcess.ForeColor = Color.White;
            this.btnProcess.Location = new Point(135, 96);
            this.btnProcess.Name = "btnProcess";
            this.btnProcess.Size = new Size(149, 38);
            this.btnProcess.TabIndex = 2;
            this.btnProcess.Text = "Close";
            this.btnProcess.UseVisualStyleBackColor = false;
            this.btnProcess.Click += new EventHandler(this.btnProcess_Click);
            this.groupBox4.Controls.Add(this.pnlSpinner);
            this.groupBox4.Controls.Add(this.btnProcess);
            this.groupBox4.Controls.Add(this.label7);
            this.groupBox4.Controls.Add(this.progressBar1);
            this.groupBox4.Location = new Point(327, 370);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new Size(655, 146);
            this.groupBox4.TabIndex = 5;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "Progress";
            base.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.White;
            base.ClientSize = new Size(1009, 540);
            base.Controls.Add(this.panel1);
            base.Controls.Add(this.lblCaption);
            base.Controls.Add(this.labelX);
            base.Controls.Add(this.groupBox1);
            base.Controls.Add(this.groupBox6);
            base.Controls.Add(this.groupBox4);
            base.FormBorderStyle = FormBorderStyle.FixedDialog;
            base.MaximizeBox = false;
            base.MinimizeBox = false;
            base.Name = "Office365";
            this.Text = "Office 365 Migration";
            base.Load += new EventHandler(this.Office365_Load);
            this.panel1.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox5.ResumeLayout(false);
            this.groupBox5.PerformLayout();
            this.groupBox6.ResumeLayout(false);
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            this.pnlSpinner.ResumeLayout(false);
            this.pnlSpinner.PerformLayout();
            base.ResumeLayout(false);
            base.PerformLayout();
        }
    }
}
