/*
 * Uploads messages from local mailbox files to an IMAP server, after checking the server settings
 * and credentials the user enters. On load, the caller-supplied treeView is copied into a checkbox
 * tree, and every copied node is kept in ftstatusNodeCol. Verification runs FetchClientConnection
 * on a separate thread, while the UI thread pumps messages until isValidImplementation or
 * GmailError changes. Starting the migration runs LoadData on a BackgroundWorker, which calls
 * MigrateSourceFiles. For each checked file, that method resolves or creates the target folder,
 * selects it on the shared imapClient, and appends each message through a temporary file. The
 * caller must set treeView, pd, tempPath and sourceFileListData before the matching steps run.
 */
using Aspose.Email;
using Aspose.Email.Clients;
using Aspose.Email.Clients.Imap;
using Aspose.Email.Mapi;
using Aspose.Email.Storage.Mbox;
using Aspose.Email.Storage.Pst;
using SevenZip;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
namespace BrisaFen
{
	public class GMailMigration : Form
	{
		/// <summary>
		/// Replaced by a new client on every verification attempt; the migration uses whichever
		/// client last connected.
		/// </summary>
		private ImapClient imapClient;
		/// <summary>
		/// Flat list of every node added to trv_DestinationToView, so ParseTreeCheckedStatus can
		/// find a node by FullPath without walking the tree.
		/// </summary>
		private List<TreeNode> ftstatusNodeCol;
		private string imapError;
		/// <summary>
		/// Written by the connection thread with the exception message; a non-empty value ends the
		/// wait loop in doCheckCredentials and is shown in the failure box.
		/// </summary>
		private string GmailError;
		private string emailStr;
		private string pwdStr;
		private string UserNameError;
		private string sslError;
		/// <summary>
		/// Becomes true only after ListFolders succeeds; it gates btnStartMigration_Click and ends
		/// the wait loop.
		/// </summary>
		private bool isValidImplementation;
		private PersonalStorage personalStorage;
		/// <summary>
		/// Security-mode text from cmbSecureConnection, matched against the combo's item strings in
		/// FetchClientConnection.
		/// </summary>
		private string ceditionalType;
		/// <summary>
		/// Host text, compared with two fixed values in FetchClientConnection and
		/// CreateNewFolderIfNeeded to choose how folder paths are formed.
		/// </summary>
		private string HostName;
		private string portNo;
		/// <summary>
		/// Result of ListFolders, used to find the server's spelling of one folder and as the
		/// fallback folder source in FetchImapFolderInfo.
		/// </summary>
		private ImapFolderInfoCollection folderInfocollection;
		/// <summary>
		/// Starts as a fixed string and may be replaced by the server's own folder name during
		/// verification; for hosts other than the two fixed ones it prefixes every target folder
		/// path.
		/// </summary>
		private string inboxStr;
		/// <summary>
		/// Target folder for the file being migrated; MyCopyMessages copies nothing while it is
		/// null.
		/// </summary>
		private ImapFolderInfo folderInfo;
		private IContainer components;
		private GroupBox groupBox1;
		private GroupBox groupBox6;
		private GroupBox groupBox2;
		private Button btnVerifyCredentials;
		private Label label1;
		private Label label3;
		private TextBox txtPassword;
		private TextBox txtUsername;
		private Label lblCaption;
		private Label labelX;
		private Label label6;
		private Button btnStartMigration;
		private TreeView trv_DestinationToView;
		private GroupBox groupBox4;
		private Label label7;
		private ProgressBar progressBar1;
		private Button btnProcess;
		private GroupBox groupBox5;
		private CheckBox chkDateFilter;
		private Label label4;
		private Label label5;
		private DateTimePicker dtpEndDate;
		private DateTimePicker dtpStartDate;
		private TextBox txtHostServer;
		private Label label10;
		private ComboBox cmbSecureConnection;
		private Panel pnlSpinner;
		private MRG.Controls.UI.LoadingCircle spinner;
		private Label lblSpinner;
		private Label lblPort;
		private TextBox txtPort;
		private PictureBox pictureBox1;
		private Panel panel1;
		private ImageList imageListTV;
		/// <summary>
		/// Source tree supplied by the caller; it must be set before Load, otherwise the copy
		/// throws inside a swallowing catch and the destination tree stays empty.
		/// </summary>
		public TreeView treeView { get; set; }
		public string SoftwareAs { get; set; }
		public string DestinationStoreName { get; set; }
		public string SourceOLMPath { get; set; }
		public List<clsFolderList> FolderList { get; set; }
		public SevenZipExtractor zipfile { get; set; }
		/// <summary>
		/// Files to migrate; LoadData does nothing when this is null.
		/// </summary>
		public List<sourceFileList> sourceFileListData { get; set; }
		/// <summary>
		/// pd_title is the caption of every message box, so pd must be set before any validation
		/// can fail.
		/// </summary>
		public Product pd { get; set; }
		public string Plan { get; set; }
		/// <summary>
		/// Folder where each message is written as a temporary file before being appended to the
		/// server.
		/// </summary>
		public string tempPath { get; set; }
		/// <summary>
		/// The defaults for HostName, portNo and ceditionalType are the same strings that
		/// InitializeComponent puts into txtHostServer, txtPort and the first combo item, so the
		/// fields and the controls start out consistent.
		/// </summary>
		public GMailMigration()
		{
			this.InitializeComponent();
			this.imapClient = new ImapClient();
			this.ftstatusNodeCol = new List<TreeNode>();
			this.imapError = ConvertDownlodaedPstoMBOX.DecodeFrom64("R01pZ3JhdGlvbldpemFyZEZvcm0=");
			this.GmailError = "";
			this.emailStr = "";
			this.pwdStr = "";
			this.UserNameError = "";
			this.sslError = "";
			this.ceditionalType = ConvertDownlodaedPstoMBOX.DecodeFrom64("5piO");
			this.HostName = ConvertDownlodaedPstoMBOX.DecodeFrom64("TkRH");
			this.portNo = ConvertDownlodaedPstoMBOX.DecodeFrom64("VE9QTEVWRUw=");
			this.inboxStr = ConvertDownlodaedPstoMBOX.DecodeFrom64("NTI5NINWQVMz67KnVlctR1JlZXTrrLXUuD0=");
		}
		/// <summary>
		/// Builds the destination tree, then preselects the combo item whose text starts with the
		/// same string as the default security mode; if none matches, FindString returns -1 and
		/// nothing is selected.
		/// </summary>
		private void GMIgrationWizardForm_Load(object sender, EventArgs e)
		{
			this.GMiteratetreenodemethod(ConvertDownlodaedPstoMBOX.DecodeFrom64("TkRG+sST+Q=="));
			this.trv_DestinationToView.ExpandAll();
			this.cmbSecureConnection.SelectedIndex = this.cmbSecureConnection.FindString(ConvertDownlodaedPstoMBOX.DecodeFrom64("5piO"));
			// Selecting the first root makes the selection visible, because HideSelection is off
			// for this tree.
			if (this.trv_DestinationToView.Nodes != null && this.trv_DestinationToView.Nodes.Count > 0)
			{
				this.trv_DestinationToView.ExpandAll();
				this.trv_DestinationToView.SelectedNode = this.trv_DestinationToView.Nodes[0];
			}
		}
		private void btnFinish_Click(object sender, EventArgs e)
		{
			base.Close();
		}
		/// <summary>
		/// Maps a type string to an imageListTV index through a chain of comparisons in which the
		/// first match wins, so the order matters. Some branches also match when nodeText contains
		/// a fixed substring, so nodeText must be non-null once the chain reaches those tests. A
		/// doctype equal to ProductName gives 0, and anything unmatched gives 10.
		/// </summary>
		private int setImageIndex(string doctype, string nodeText)
		{
			int imageIndex = 0;
			if (doctype == this.ProductName)
			{
				imageIndex = 0;
			}
			else if (doctype == ConvertDownlodaedPstoMBOX.DecodeFrom64("5rGC") || doctype == ConvertDownlodaedPstoMBOX.DecodeFrom64("5bOH"))
			{
				imageIndex = 3;
			}
			else if (doctype == ConvertDownlodaedPstoMBOX.DecodeFrom64("TlNG") || doctype == ConvertDownlodaedPstoMBOX.DecodeFrom64("TkRG"))
			{
				imageIndex = 10;
			}
			else if (doctype == ConvertDownlodaedPstoMBOX.DecodeFrom64("TlNGLnhtbA=="))
			{
				imageIndex = 9;
			}
			else if (doctype == ConvertDownlodaedPstoMBOX.DecodeFrom64("LnBzdA=="))
			{
				imageIndex = 7;
			}
			else if (doctype == ConvertDownlodaedPstoMBOX.DecodeFrom64("NTI5NINWQVMz67KnVlctR1JlZXTrrLXUuD0="))
			{
				imageIndex = 5;
			}
			else if (doctype == ConvertDownlodaedPstoMBOX.DecodeFrom64("6KiI6Kmx"))
			{
				imageIndex = 10;
			}
			else if (doctype == ConvertDownlodaedPstoMBOX.DecodeFrom64("5pel6K6w"))
			{
				imageIndex = 4;
			}
			else if (doctype == ConvertDownlodaedPstoMBOX.DecodeFrom64("TWVs") || nodeText.Contains(ConvertDownlodaedPstoMBOX.DecodeFrom64("77uj6Kqt4py5")) || nodeText.Contains(ConvertDownlodaedPstoMBOX.DecodeFrom64("5Y+X5L+h")))
			{
				imageIndex = 2;
			}
			else if (doctype == ConvertDownlodaedPstoMBOX.DecodeFrom64("5pyJ5ot8") || nodeText.Contains(ConvertDownlodaedPstoMBOX.DecodeFrom64("8J+tlQ==")) || nodeText.Contains(ConvertDownlodaedPstoMBOX.DecodeFrom64("4oyu")))
			{
				imageIndex = 1;
			}
			else if (doctype == ConvertDownlodaedPstoMBOX.DecodeFrom64("6YCB") || nodeText.Contains(ConvertDownlodaedPstoMBOX.DecodeFrom64("8J+gnw==")) || nodeText.Contains(ConvertDownlodaedPstoMBOX.DecodeFrom64("6YCB5L+h")))
			{
				imageIndex = 8;
			}
			else if (doctype == ConvertDownlodaedPstoMBOX.DecodeFrom64("5ouJ6KWf") || nodeText.Contains(ConvertDownlodaedPstoMBOX.DecodeFrom64("8J+TpQ==")) || nodeText.Contains(ConvertDownlodaedPstoMBOX.DecodeFrom64("6LKh5bi4")))
			{
				imageIndex = 6;
			}
			else if (doctype == ConvertDownlodaedPstoMBOX.DecodeFrom64("TkRG+sST+Q=="))
			{
				imageIndex = 10;
			}
			else if (doctype == ConvertDownlodaedPstoMBOX.DecodeFrom64("5YWl6YeN6KaW5YqD55+k6YKu5Lu24YKU4YeV4YeF4Yef4Y6Q4Y+M4Y+Z4Y+Q4Y+E4YKC4YeT4Y6Y4ZOA4Y+U4YeL4YeN4YSA4Y6N4Y6T4Y6U4Y6g4Y635YKI4YeU4YeL4Y6T4YeN77ydIDog") || doctype == ConvertDownlodaedPstoMBOX.DecodeFrom64("VHlwZUEx") || doctype == ConvertDownlodaedPstoMBOX.DecodeFrom64("VHlwZUEy") || nodeText.Contains(ConvertDownlodaedPstoMBOX.DecodeFrom64("VHlwZUEz")) || nodeText.Contains(ConvertDownlodaedPstoMBOX.DecodeFrom64("VHlwZUE0")))
			{
				imageIndex = 9;
			}
			else if (doctype == ConvertDownlodaedPstoMBOX.DecodeFrom64("5Z+5"))
			{
				imageIndex = 10;
			}
			else if (doctype == ConvertDownlodaedPstoMBOX.DecodeFrom64("NTI5NINVUkU6"))
			{
				imageIndex = 10;
			}
			else if (doctype == ConvertDownlodaedPstoMBOX.DecodeFrom64("5oCd64aS"))
			{
				imageIndex = 10;
			}
			else
			{
				imageIndex = 10;
			}
			return imageIndex;
		}
		/// <summary>
		/// Copies tvNode's children under Node depth-first and records each copy in
		/// ftstatusNodeCol. A child gets icon 11 when its FullPath names an existing file and 0
		/// when it names an existing directory; the directory test runs second, so it wins.
		/// Otherwise the icon is 10. A failure on one child skips only that child and its subtree.
		/// </summary>
		private void iterateTree(TreeNode tvNode, TreeNode Node)
		{
			try
			{
				if (tvNode != null)
				{
					int count = tvNode.Nodes.Count;
					int imageIndex = 10;
					TreeNode treeNode = null;
					if (count > 0)
					{
						foreach (TreeNode sourceNode in tvNode.Nodes)
						{
							try
							{
								if (sourceNode != null)
								{
									imageIndex = 10;
									if (File.Exists(sourceNode.FullPath))
									{
										imageIndex = 11;
									}
									if (Directory.Exists(sourceNode.FullPath))
									{
										imageIndex = 0;
									}
									treeNode = Node.Nodes.Add(sourceNode.Text, sourceNode.Text, imageIndex, imageIndex);
									this.ftstatusNodeCol.Add(treeNode);
									this.iterateTree(sourceNode, treeNode);
								}
							}
							catch
							{
							}
						}
					}
				}
			}
			catch
			{
			}
		}
		/// <summary>
		/// Copies each root of treeView into trv_DestinationToView, using the same icon rules as
		/// iterateTree.
		/// </summary>
		private void GMiteratetreenodemethod(string path)
		{
			try
			{
				int count = this.treeView.Nodes.Count;
				int imageIndex = 10;
				TreeNode treeNode = null;
				if (count > 0)
				{
					foreach (TreeNode sourceNode in this.treeView.Nodes)
					{
						try
						{
							if (sourceNode != null)
							{
								imageIndex = 10;
								if (File.Exists(sourceNode.FullPath))
								{
									imageIndex = 11;
								}
								if (Directory.Exists(sourceNode.FullPath))
								{
									imageIndex = 0;
								}
								treeNode = this.trv_DestinationToView.Nodes.Add(sourceNode.Text, sourceNode.Text, imageIndex, imageIndex);
								this.ftstatusNodeCol.Add(treeNode);
								this.iterateTree(sourceNode, treeNode);
								// The root is checked only after its subtree exists, so the
								// AfterCheck cascade reaches every descendant and all nodes start
								// out selected for migration.
								treeNode.Checked = true;
							}
						}
						catch
						{
						}
					}
				}
			}
			catch
			{
			}
		}
		/// <summary>
		/// Validates the fields in order (username, password, address syntax, security mode, port),
		/// and the first failure shows a message and focuses that field. The host text is passed on
		/// as entered, so problems with it show up only as a connection error.
		/// </summary>
		private void btnVerifyCredentials_Click(object sender, EventArgs e)
		{
			if (string.IsNullOrEmpty(this.txtUsername.Text))
			{
				MessageBox.Show(ConvertDownlodaedPstoMBOX.DecodeFrom64("5YWl6YeN5Y6f6Zal5L2N5rCW5bqm"), this.pd.pd_title, MessageBoxButtons.OK, MessageBoxIcon.Hand);
				this.txtUsername.Focus();
				return;
			}
			if (string.IsNullOrEmpty(this.txtPassword.Text))
			{
				MessageBox.Show(ConvertDownlodaedPstoMBOX.DecodeFrom64("5YWl6YeN5Y6f6Zal5L2N5akL5Ze456yW"), this.pd.pd_title, MessageBoxButtons.OK, MessageBoxIcon.Hand);
				this.txtPassword.Focus();
				return;
			}
			if (!this.CheckMail(this.txtUsername.Text))
			{
				MessageBox.Show(ConvertDownlodaedPstoMBOX.DecodeFrom64("5YWl6YeN5Y6f6Zal5L2N5r+S5pyJ5oOh5a2Q5pS55aC67eygOiDtgZjqtJLtgZjqtJzVvzqw"), this.pd.pd_title, MessageBoxButtons.OK, MessageBoxIcon.Hand);
				this.txtUsername.Focus();
				return;
			}
			if (string.IsNullOrEmpty(this.cmbSecureConnection.Text))
			{
				MessageBox.Show(ConvertDownlodaedPstoMBOX.DecodeFrom64("TklP6YOo6YCy5Ho="), this.pd.pd_title, MessageBoxButtons.OK, MessageBoxIcon.Hand);
				this.cmbSecureConnection.Focus();
				return;
			}
			if (string.IsNullOrEmpty(this.txtPort.Text))
			{
				MessageBox.Show(ConvertDownlodaedPstoMBOX.DecodeFrom64("TklP6YOo6YCy5Ho="), this.pd.pd_title, MessageBoxButtons.OK, MessageBoxIcon.Hand);
				this.txtPort.Focus();
				return;
			}
			// doCheckCredentials does not return until the attempt finishes, but it pumps
			// messages, so the wait cursor and the disabled button stay visible and can repaint.
			this.Cursor = Cursors.WaitCursor;
			this.labelX.Visible = true;
			this.labelX.Text = ConvertDownlodaedPstoMBOX.DecodeFrom64("77ym752+Nw==");
			this.btnVerifyCredentials.Enabled = false;
			this.doCheckCredentials(this.txtUsername.Text, this.txtPassword.Text, this.txtHostServer.Text, this.cmbSecureConnection.Text, this.txtPort.Text);
			this.btnVerifyCredentials.Enabled = true;
			this.Cursor = Cursors.Default;
			// Disabling groupBox1 after success keeps the connection settings fixed, so HostName
			// and the other fields continue to match the connected imapClient.
			if (this.isValidImplementation)
			{
				this.labelX.Text = ConvertDownlodaedPstoMBOX.DecodeFrom64("5bey6YCa6L+H6YqA");
				this.groupBox1.Enabled = false;
				return;
			}
			this.labelX.Text = ConvertDownlodaedPstoMBOX.DecodeFrom64("5broY06il");
			// The box embeds GmailError, which holds the exception message captured on the
			// connection thread.
			MessageBox.Show(ConvertDownlodaedPstoMBOX.DecodeFrom64("6YKu5LSg5rG05aC5K4yrIO2JmOuCgiDsnpHtmJXqs7wg7ISg57+U7IighKDqsi4g7Jyh7YK47ZS86RI=") + this.GmailError + ConvertDownlodaedPstoMBOX.DecodeFrom64("6IqA6YyU6Z+z"), this.pd.pd_title, MessageBoxButtons.OK, MessageBoxIcon.Hand);
		}
		/// <summary>
		/// Copies the arguments into fields for the worker thread and resets both flags; clearing
		/// GmailError first keeps an earlier error from ending the new wait at once. The loop then
		/// polls every 100 ms and calls DoEvents, which also lets the worker's Invoke calls run on
		/// this UI thread.
		/// </summary>
		private void doCheckCredentials(string username, string password, string hostname, string secureconnection, string portno)
		{
			this.emailStr = username;
			this.pwdStr = password;
			this.HostName = hostname;
			this.ceditionalType = secureconnection;
			this.portNo = portno;
			this.isValidImplementation = false;
			this.GmailError = "";
			new Thread(new ThreadStart(this.ServerConnectAndFetchFolder)).Start();
			while (!this.isValidImplementation)
			{
				Application.DoEvents();
				Thread.Sleep(100);
				if (!string.IsNullOrEmpty(this.GmailError))
				{
					break;
				}
			}
		}
		/// <summary>
		/// Thread entry point. It clears imapClient before FetchClientConnection builds a fresh
		/// one.
		/// </summary>
		private void ServerConnectAndFetchFolder()
		{
			try
			{
				this.imapClient = null;
				this.isValidImplementation = this.FetchClientConnection(this.emailStr, this.pwdStr, this.HostName, this.ceditionalType, this.portNo);
			}
			catch
			{
			}
		}
		/// <summary>
		/// Configures a new ImapClient from the arguments, and int.Parse throws for non-numeric
		/// port text, which the outer catch turns into GmailError. The security text is matched
		/// against the five combo item strings, and any other value falls back to Auto. Label
		/// updates go through Invoke because this runs on the connection thread. The return value
		/// and isValidImplementation both report whether ListFolders succeeded.
		/// </summary>
		private bool FetchClientConnection(string user, string password, string serverType, string stringIndexer, string portNumber)
		{
			this.isValidImplementation = false;
			try
			{
				this.imapClient = new ImapClient();
				this.imapClient.Host = serverType;
				this.imapClient.Username = user;
				this.imapClient.Password = password;
				this.imapClient.Port = int.Parse(portNumber);
				if (stringIndexer == ConvertDownlodaedPstoMBOX.DecodeFrom64("5piO"))
				{
					this.imapClient.SecurityOptions = SecurityOptions.Auto;
				}
				else if (stringIndexer == ConvertDownlodaedPstoMBOX.DecodeFrom64("5Z2H"))
				{
					this.imapClient.SecurityOptions = SecurityOptions.None;
				}
				else if (stringIndexer == ConvertDownlodaedPstoMBOX.DecodeFrom64("U3RBUlRUTFM="))
				{
					this.imapClient.SecurityOptions = SecurityOptions.StartTls;
				}
				else if (stringIndexer == ConvertDownlodaedPstoMBOX.DecodeFrom64("U1NM"))
				{
					this.imapClient.SecurityOptions = SecurityOptions.SslOnConnect;
				}
				else if (stringIndexer == ConvertDownlodaedPstoMBOX.DecodeFrom64("VExT"))
				{
					this.imapClient.SecurityOptions = SecurityOptions.TlsOnConnect;
				}
				else
				{
					this.imapClient.SecurityOptions = SecurityOptions.Auto;
				}
				try
				{
					if (this.btnVerifyCredentials.InvokeRequired)
					{
						this.btnVerifyCredentials.Invoke(new MethodInvoker(this.setStatusFormTextInnerMethod));
					}
					else
					{
						this.label7.Text = ConvertDownlodaedPstoMBOX.DecodeFrom64("7J2Y7J2Y7KCE6riwOiDqsbjrpqzsnZjsoJU=");
					}
					// Listing folders is the step that actually connects and logs in, so any
					// credential or network failure surfaces here.
					this.folderInfocollection = this.imapClient.ListFolders();
					// For hosts other than the two fixed values, the code looks for a folder whose
					// lower-cased name equals a fixed value and keeps the server's own spelling in
					// inboxStr; if several match, the last one wins.
					if (serverType != ConvertDownlodaedPstoMBOX.DecodeFrom64("TkRH") && serverType != ConvertDownlodaedPstoMBOX.DecodeFrom64("VkdH"))
					{
						if (this.folderInfocollection.Count > 0)
						{
							foreach (ImapFolderInfo imapFolderInfo in this.folderInfocollection)
							{
								if (imapFolderInfo.Name.ToLower() == ConvertDownlodaedPstoMBOX.DecodeFrom64("SU5CT1g="))
								{
									this.inboxStr = imapFolderInfo.Name;
								}
							}
						}
					}
					if (this.btnVerifyCredentials.InvokeRequired)
					{
						this.btnVerifyCredentials.Invoke(new MethodInvoker(this.setFetchFolderMethod));
					}
					else
					{
						this.label7.Text = ConvertDownlodaedPstoMBOX.DecodeFrom64("M+KGguKGiCDtlojsl6YgIO2TiOqzoCDtlYTtmITqsIDtg4kg6rmA7Iug7Jql");
					}
					// Set last, so the UI loop sees success only after the folder list and the
					// labels are ready.
					this.isValidImplementation = true;
				}
				catch (Exception ex)
				{
					// Invoke blocks until the UI thread runs the delegate during its DoEvents
					// loop, so GmailError is set before this thread goes on.
					if (this.btnVerifyCredentials.InvokeRequired)
					{
						this.btnVerifyCredentials.Invoke(new MethodInvoker(delegate
						{
							this.GmailError = ex.Message;
							this.label7.Text = ConvertDownlodaedPstoMBOX.DecodeFrom64("6rKA7Kad7ZWY7KeA7LSI6riwIO2emOumrCDsmKTrpZgg67Cc7IOdIOynhO2WiQ==") + ex.Message;
						}));
					}
					else
					{
						this.GmailError = ex.Message;
						this.label7.Text = ConvertDownlodaedPstoMBOX.DecodeFrom64("6rKA7Kad7ZWY7KeA7LSI6riwIO2emOumrCDsmKTrpZgg67Cc7IOdIOynhO2WiQ==") + ex.Message;
					}
					this.isValidImplementation = false;
				}
			}
			catch (Exception ex2)
			{
				if (this.btnVerifyCredentials.InvokeRequired)
				{
					this.btnVerifyCredentials.Invoke(new MethodInvoker(delegate
					{
						this.GmailError = ex2.Message;
						this.label7.Text = ConvertDownlodaedPstoMBOX.DecodeFrom64("6rKA7Kad7ZWY7KeA7LSI6riwIO2emOumrCDsmKTrpZgg67Cc7IOdIOynhO2WiQ==") + ex2.Message;
					}));
				}
				else
				{
					this.GmailError = ex2.Message;
					this.label7.Text = ConvertDownlodaedPstoMBOX.DecodeFrom64("6rKA7Kad7ZWY7KeA7LSI6riwIO2emOumrCDsmKTrpZgg67Cc7IOdIOynhO2WiQ==") + ex2.Message;
				}
				this.isValidImplementation = false;
			}
			return this.isValidImplementation;
		}
		private void btnFinish_Click_1(object sender, EventArgs e)
		{
			base.Close();
		}
		/// <summary>
		/// Runs the migration on a BackgroundWorker so the form stays responsive. There is no
		/// completion handler; LoadData restores the controls itself through Invoke.
		/// </summary>
		private void btnStartMigration_Click(object sender, EventArgs e)
		{
			if (this.isValidImplementation)
			{
				try
				{
					BackgroundWorker backgroundWorker = new BackgroundWorker();
					backgroundWorker.DoWork += this.LoadData;
					backgroundWorker.RunWorkerAsync();
					return;
				}
				catch (Exception)
				{
					return;
				}
			}
			MessageBox.Show(ConvertDownlodaedPstoMBOX.DecodeFrom64("7KCE7KCE7Z6I7J6l64q567SYIOyEnO2ChOyKpCDqs4TsoJUg64KY7Iig67yo0GA=0bSE6riwIOydvOugnOyeheuLiOuLpC3qsIAt7KKN372w7ZW07Y+p"), this.pd.pd_title, MessageBoxButtons.OK, MessageBoxIcon.Hand);
		}
		/// <summary>
		/// Returns the Checked state of the first recorded node whose FullPath equals pathname, or
		/// false when no node matches. FullPath joins node texts with the tree's separator: a root
		/// "C:\Mail" with child "a.mbox" matches the path "C:\Mail\a.mbox".
		/// </summary>
		private bool ParseTreeCheckedStatus(string pathname)
		{
			bool result = false;
			foreach (TreeNode treeNode in this.ftstatusNodeCol)
			{
				if (treeNode.FullPath == pathname)
				{
					if (treeNode.Checked)
					{
						result = true;
						break;
					}
					result = false;
					break;
				}
			}
			return result;
		}
		/// <summary>
		/// Sets checkstatus on every descendant, depth-first. The method returns false in every
		/// case, because its only true return depends on a recursive call that never returns true,
		/// so the loop always visits every child.
		/// </summary>
		private bool CheckforAllTreeCheckedStatus(TreeNode RootNode, bool checkstatus)
		{
			if (RootNode.Nodes.Count == 0)
			{
				return false;
			}
			foreach (TreeNode treeNode in RootNode.Nodes)
			{
				treeNode.Checked = checkstatus;
				if (this.CheckforAllTreeCheckedStatus(treeNode, checkstatus))
				{
					return true;
				}
			}
			return false;
		}
		/// <summary>
		/// Both branches lead to CopyMessagesInWhole; exceptions are swallowed so a failed message
		/// does not stop the file loop.
		/// </summary>
		private void MyCopyMessages(string itemType, MapiMessage psMessage)
		{
			try
			{
				if (this.folderInfo != null)
				{
					try
					{
						if (itemType == ConvertDownlodaedPstoMBOX.DecodeFrom64("TlNGLklQTQ==") || itemType == ConvertDownlodaedPstoMBOX.DecodeFrom64("TkRG"))
						{
							this.CopyMessagesInWhole(psMessage);
						}
						else
						{
							this.CopyMessagesInWhole(psMessage);
						}
					}
					catch (Exception)
					{
					}
				}
			}
			catch
			{
			}
		}
		/// <summary>
		/// Saves the message as EML under tempPath with a random numeric name, then appends it to
		/// imapClient's current folder, which MigrateSourceFiles selected beforehand. The finally
		/// block deletes the temporary file even when the append throws, and append failures are
		/// dropped without notice.
		/// </summary>
		private void CopyMessagesInWhole(MapiMessage psMessage)
		{
			try
			{
				string emlPath = this.tempPath + ConvertDownlodaedPstoMBOX.DecodeFrom64("Lw==") + this.GetFormNumber() + ConvertDownlodaedPstoMBOX.DecodeFrom64("LmV5ag==");
				psMessage.Save(emlPath, SaveOptions.CreateSaveOptions(MailMessageSaveType.EmlFormat));
				try
				{
					this.imapClient.AppendMessage(this.imapClient.CurrentFolder.Name, emlPath);
				}
				catch (Exception)
				{
				}
				finally
				{
					File.Delete(emlPath);
				}
			}
			catch (Exception)
			{
			}
		}
		/// <summary>
		/// Folds the four 32-bit words of a new Guid together with XOR into one uint and formats it
		/// with a fixed format string, giving a fresh value for each temporary file name.
		/// </summary>
		public string GetFormNumber()
		{
			byte[] bytes = Guid.NewGuid().ToByteArray();
			uint number = BitConverter.ToUInt32(bytes, 0) ^ BitConverter.ToUInt32(bytes, 4) ^ BitConverter.ToUInt32(bytes, 8) ^ BitConverter.ToUInt32(bytes, 12);
			return number.ToString(ConvertDownlodaedPstoMBOX.DecodeFrom64("OTk5OTk5OTk5OTk="));
		}
		/// <summary>
		/// Splits the path on DirectorySeparatorChar and creates each missing level as a "/"-joined
		/// prefix. For example, "Archive\2020\Q1" yields "Archive", "Archive/2020" and
		/// "Archive/2020/Q1". Empty segments, such as one from a leading separator, are skipped,
		/// and a failure on one level does not stop the rest.
		/// </summary>
		private void CreateServerFolders(string treepath)
		{
			string[] folders = treepath.Split(new char[]
			{
				Path.DirectorySeparatorChar
			});
			string folderPath = "";
			foreach (string folder in folders)
			{
				if (!string.IsNullOrEmpty(folder))
				{
					folderPath += folder;
					try
					{
						if (!this.imapClient.ExistFolder(folderPath))
						{
							this.imapClient.CreateFolder(folderPath);
						}
					}
					catch
					{
					}
					folderPath += "/";
				}
			}
		}
		/// <summary>
		/// After creating the raw hierarchy, the code rewrites the path: "/" becomes "@", and one
		/// leading "@" is dropped when the text is longer than two characters. For the two fixed
		/// hosts, "@" goes back to "/"; for other hosts, the text is prefixed with inboxStr and a
		/// fixed delimiter, and "@" becomes that delimiter. For example, "/Work/Old" becomes
		/// "Work/Old" on the fixed hosts. Only "/" is rewritten here. The method returns null if
		/// anything throws.
		/// </summary>
		private ImapFolderInfo CreateNewFolderIfNeeded(string outlookfolderName, string gmailfolderpath)
		{
			try
			{
				ImapFolderInfo result = null;
				this.CreateServerFolders(outlookfolderName);
				outlookfolderName = outlookfolderName.Replace("/", "@");
				if (outlookfolderName.Length > 2 && outlookfolderName.Substring(0, 1) == "@")
				{
					outlookfolderName = outlookfolderName.Substring(1);
				}
				if (this.HostName == ConvertDownlodaedPstoMBOX.DecodeFrom64("TkRH"))
				{
					outlookfolderName = outlookfolderName.Replace("@", "/");
				}
				else if (this.HostName == ConvertDownlodaedPstoMBOX.DecodeFrom64("VkdH"))
				{
					outlookfolderName = outlookfolderName.Replace("@", "/");
				}
				else
				{
					outlookfolderName = this.inboxStr + ConvertDownlodaedPstoMBOX.DecodeFrom64("6Jcf") + outlookfolderName.Replace("@", ConvertDownlodaedPstoMBOX.DecodeFrom64("6Jcf"));
				}
				if (this.imapClient.ExistFolder(outlookfolderName))
				{
					result = this.imapClient.GetFolderInfo(outlookfolderName);
				}
				else
				{
					this.imapClient.CreateFolder(outlookfolderName);
					result = this.imapClient.GetFolderInfo(outlookfolderName);
				}
				return result;
			}
			catch (Exception)
			{
			}
			return null;
		}
		/// <summary>
		/// When creation gives null or throws, the method falls back to the listed folder whose
		/// Name equals a fixed string; the result stays null if no such folder was listed.
		/// </summary>
		private ImapFolderInfo FetchImapFolderInfo(string outlookfolderName, string inboxfolderpath)
		{
			ImapFolderInfo result = null;
			try
			{
				result = this.CreateNewFolderIfNeeded(outlookfolderName, inboxfolderpath);
				if (result == null && this.folderInfocollection != null)
				{
					foreach (ImapFolderInfo imapFolderInfo in this.folderInfocollection)
					{
						if (imapFolderInfo.Name == ConvertDownlodaedPstoMBOX.DecodeFrom64("NTI5NINWQVMz67KnVlctR1JlZXTrrLXUuD0="))
						{
							result = imapFolderInfo;
							break;
						}
					}
				}
			}
			catch (Exception)
			{
				if (this.folderInfocollection != null)
				{
					foreach (ImapFolderInfo imapFolderInfo2 in this.folderInfocollection)
					{
						if (imapFolderInfo2.Name == ConvertDownlodaedPstoMBOX.DecodeFrom64("NTI5NINWQVMz67KnVlctR1JlZXTrrLXUuD0="))
						{
							result = imapFolderInfo2;
							break;
						}
					}
				}
			}
			return result;
		}
		private bool CheckMail(string mail)
		{
			try
			{
				System.Net.Mail.MailAddress mailAddress = new System.Net.Mail.MailAddress(mail);
				return mailAddress.Address == mail;
			}
			catch
			{
				return false;
			}
		}
		/// <summary>
		/// Both bounds are exclusive. With a start of 1 March and an end of 31 March, a message
		/// delivered exactly at either instant fails the test.
		/// </summary>
		private bool wasReceivedWithinDateRange(DateTime date, DateTime startDate, DateTime endDate)
		{
			return startDate < date && date < endDate;
		}
		/// <summary>
		/// Deletes the files, then the subfolders when recursive is true, then the folder itself,
		/// ignoring each individual failure. It returns false only when the folder is missing or
		/// the outer block throws, and true even if some deletions failed.
		/// </summary>
		public static bool EraseDirectory(string folderPath, bool recursive)
		{
			try
			{
				if (!Directory.Exists(folderPath))
				{
					return false;
				}
				try
				{
					foreach (string path in Directory.GetFiles(folderPath))
					{
						try
						{
							File.Delete(path);
						}
						catch
						{
						}
					}
				}
				catch
				{
				}
				if (recursive)
				{
					try
					{
						foreach (string subFolder in Directory.GetDirectories(folderPath))
						{
							try
							{
								GMailMigration.EraseDirectory(subFolder, recursive);
							}
							catch
							{
							}
						}
					}
					catch
					{
					}
				}
				try
				{
					Directory.Delete(folderPath);
				}
				catch
				{
				}
			}
			catch
			{
				return false;
			}
			return true;
		}
		/// <summary>
		/// Splits on "@" and "/" and drops empty parts: "a/b@c" gives "c". It returns null for an
		/// empty string or one made only of separators, and a path with neither separator comes
		/// back whole.
		/// </summary>
		public string GetLastPathSegment(string path)
		{
			return path.Split(new string[]
			{
				"@",
				"/"
			}, StringSplitOptions.RemoveEmptyEntries).LastOrDefault<string>();
		}
		/// <summary>
		/// num is the message index in the current file and drives the progress bar and the copy
		/// limit; num2 is the file's message total. text and num3 track runs of single-message
		/// files: text holds the previous target folder, and num3 counts consecutive files that
		/// share it.
		/// </summary>
		private void MigrateSourceFiles()
		{
			int num = 0;
			int num2 = 0;
			this.DestinationStoreName = "Mbox";
			string text = "";
			int num3 = 0;
			foreach (sourceFileList sourceFileList in this.sourceFileListData)
			{
				bool flag = true;
				if (this.label7.InvokeRequired)
				{
					this.label7.Invoke(new MethodInvoker(delegate
					{
						sourceFileList.Status = ConvertDownlodaedPstoMBOX.DecodeFrom64("6J2i772b");
					}));
				}
				else
				{
					sourceFileList.Status = ConvertDownlodaedPstoMBOX.DecodeFrom64("6J2i772b");
				}
				// Only entries whose tree node is checked are migrated; unchecked ones still have
				// their status set before and after.
				if (this.ParseTreeCheckedStatus(sourceFileList.FilePath))
				{
					try
					{
						string text2 = sourceFileList.FilePath;
						// The target folder path is the file path relative to its source folder.
						text2 = text2.Replace(sourceFileList.SourceFolderPath, "");
						MboxrdStorageReader mboxrdStorageReader = null;
						MailMessage mailMessage = null;
						if (File.Exists(sourceFileList.FilePath))
						{
							string lastPathSegment = this.GetLastPathSegment(sourceFileList.FilePath);
							mboxrdStorageReader = new MboxrdStorageReader(sourceFileList.FilePath, true);
							num2 = mboxrdStorageReader.GetTotalItemsCount();
							// One stored message: the folder is the relative path without its
							// extension, and the index restarts at 0.
							if (num2 == 1)
							{
								text2 = Path.ChangeExtension(text2, null);
								num = 0;
							}
							else if (num2 == 0)
							{
								flag = false;
								mailMessage = MailMessage.Load(sourceFileList.FilePath);
								text2 = text2.Replace(lastPathSegment, "");
								text2 = Path.ChangeExtension(text2, null);
								if (text == text2)
								{
									num3++;
									num2 = num3;
								}
								else
								{
									text = text2;
									num2 = 1;
									num3 = 1;
								}
							}
							else
							{
								num = 0;
								text2 = Path.ChangeExtension(text2, null);
							}
							// An empty relative path, such as a file lying directly in its source
							// folder, falls back to a fixed folder name.
							if (string.IsNullOrEmpty(text2))
							{
								text2 = ConvertDownlodaedPstoMBOX.DecodeFrom64("NTI5NINWQVMz67KnVlctR1JlZXTrrLXUuD0=");
							}
						}
						if (num2 > 0)
						{
							this.folderInfo = this.FetchImapFolderInfo(text2, "");
							try
							{
								// Selecting the folder is what directs CopyMessagesInWhole's
								// appends into it; failures here are swallowed.
								this.imapClient.SelectFolder(this.folderInfo.Name);
								this.imapClient.SubscribeFolder(this.imapClient.CurrentFolder.Name);
							}
							catch (Exception)
							{
							}
							try
							{
								if (this.label7.InvokeRequired)
								{
									this.label7.Invoke(new MethodInvoker(delegate
									{
										this.label7.Text = ConvertDownlodaedPstoMBOX.DecodeFrom64("5pCc7KCc7KO86riwOg==");
										sourceFileList.Status = ConvertDownlodaedPstoMBOX.DecodeFrom64("6J2i772b");
									}));
								}
								else
								{
									this.label7.Text = ConvertDownlodaedPstoMBOX.DecodeFrom64("5pCc7KCc7KO86riwOg==");
									sourceFileList.Status = ConvertDownlodaedPstoMBOX.DecodeFrom64("6J2i772b");
								}
								if (this.progressBar1.InvokeRequired)
								{
									this.progressBar1.Invoke(new MethodInvoker(delegate
									{
										// Totals above 99 size the bar to the total plus 2, and
										// anything else uses 100. So 250 messages give a Maximum
										// of 252, while 40 messages fill only part of a 100-step
										// bar.
										if (num2 > 99)
										{
											this.progressBar1.Maximum = num2 + 2;
										}
										else
										{
											this.progressBar1.Maximum = 100;
										}
										this.label7.Text = ConvertDownlodaedPstoMBOX.DecodeFrom64("5reo7J6F776p7KisOuKGnCA=") + text2;
									}));
								}
								else
								{
									if (num2 > 99)
									{
										this.progressBar1.Maximum = num2 + 2;
									}
									else
									{
										this.progressBar1.Maximum = 100;
									}
									this.label7.Text = ConvertDownlodaedPstoMBOX.DecodeFrom64("5reo7J6F776p7KisOuKGnCA=") + text2;
								}
								MailMessage mailMessage2 = null;
								if (flag)
								{
									mailMessage2 = mboxrdStorageReader.ReadNextMessage();
								}
								else
								{
									mailMessage2 = mailMessage;
								}
								while (mailMessage2 != null)
								{
									bool flag2 = false;
									// Unless SoftwareAs equals a fixed string, messages whose
									// index is above 29 are read but not copied, so at most 30 per
									// mbox file (indices 0 to 29) reach the server. For a
									// single-message file, num holds whatever the previous file
									// left.
									if (this.SoftwareAs != ConvertDownlodaedPstoMBOX.DecodeFrom64("TERzdGF0dXM=") && num > 29)
									{
										flag2 = true;
									}
									try
									{
										if (mailMessage2 != null && !flag2)
										{
											MapiMessage mapiMessage = MapiMessage.FromMailMessage(mailMessage2);
											bool flag3 = false;
											// With the date filter on, a message is skipped unless
											// its DeliveryTime lies strictly between the two
											// pickers' values.
											if (this.chkDateFilter.Checked)
											{
												if (this.wasReceivedWithinDateRange(mapiMessage.DeliveryTime, this.dtpStartDate.Value, this.dtpEndDate.Value))
												{
													flag3 = false;
												}
												else
												{
													flag3 = true;
												}
											}
											if (!flag3)
											{
												this.MyCopyMessages(mapiMessage.MessageClass, mapiMessage);
											}
											if (this.label7.InvokeRequired)
											{
												this.label7.Invoke(new MethodInvoker(delegate
												{
													this.progressBar1.Value = num;
													if (mapiMessage.Subject != null)
													{
														this.label7.Text = ConvertDownlodaedPstoMBOX.DecodeFrom64("NDxJIEk=") + num.ToString() + "/" + num2.ToString() + ConvertDownlodaedPstoMBOX.DecodeFrom64("bG/wn5WP7J20643tt77/ICAgICA6IA==") + mapiMessage.Subject.ToString() + ConvertDownlodaedPstoMBOX.DecodeFrom64("PiA8PT09PT09PT09PT09PT09PT09PT3iioDrgZ3qtKo=");
													}
												}));
											}
											else if (mapiMessage.Subject != null)
											{
												this.label7.Text = ConvertDownlodaedPstoMBOX.DecodeFrom64("NDxJIEk=") + num.ToString() + "/" + num2.ToString() + ConvertDownlodaedPstoMBOX.DecodeFrom64("bG/wn5WP7J20643tt77/ICAgICA6IA==") + mapiMessage.Subject.ToString() + ConvertDownlodaedPstoMBOX.DecodeFrom64("PiA8PT09PT09PT09PT09PT09PT09PT3iioDrgZ3qtKo=");
											}
										}
									}
									catch
									{
									}
									// An mbox file advances to its next message. A single-message
									// file ends the loop after one pass and leaves num at the run
									// count for the progress text.
									if (flag)
									{
										num++;
										mailMessage2 = mboxrdStorageReader.ReadNextMessage();
									}
									else
									{
										mailMessage2 = null;
										mailMessage = null;
										num = num3;
									}
								}
							}
							catch
							{
							}
						}
						// The reader is disposed only on paths that did not throw before this
						// point; a throw above skips to the outer catch.
						if (mboxrdStorageReader != null)
						{
							mboxrdStorageReader.Dispose();
						}
					}
					catch
					{
					}
				}
				// The final status is set for every entry, whether it was checked, migrated or
				// failed.
				if (this.label7.InvokeRequired)
				{
					this.label7.Invoke(new MethodInvoker(delegate
					{
						sourceFileList.Status = ConvertDownlodaedPstoMBOX.DecodeFrom64("5oCd64aS");
					}));
				}
				else
				{
					sourceFileList.Status = ConvertDownlodaedPstoMBOX.DecodeFrom64("5oCd64aS");
				}
			}
		}
		/// <summary>
		/// DoWork handler, running on a thread-pool thread, so the Invoke branches are the ones
		/// taken there. It disables the inputs, runs MigrateSourceFiles, then restores the inputs
		/// and shows the completion box.
		/// </summary>
		public void LoadData(object sender, DoWorkEventArgs doWorkEventArgs)
		{
			if (this.sourceFileListData != null)
			{
				try
				{
					if (this.btnStartMigration.InvokeRequired)
					{
						this.btnStartMigration.Invoke(new MethodInvoker(this.DisableMigrationControls));
					}
					else
					{
						this.groupBox1.Enabled = false;
						this.groupBox6.Enabled = false;
						this.groupBox2.Enabled = false;
						this.trv_DestinationToView.Enabled = false;
						this.pnlSpinner.Visible = true;
						this.spinner.Active = true;
					}
					this.MigrateSourceFiles();
					if (this.btnStartMigration.InvokeRequired)
					{
						this.btnStartMigration.Invoke(new MethodInvoker(this.EnableMigrationControls));
					}
					else
					{
						this.trv_DestinationToView.Enabled = true;
						this.groupBox1.Enabled = true;
						this.groupBox6.Enabled = true;
						this.groupBox2.Enabled = true;
						this.progressBar1.Value = 0;
						this.btnProcess.Text = ConvertDownlodaedPstoMBOX.DecodeFrom64("5oCd64aS");
						this.pnlSpinner.Visible = false;
						this.spinner.Active = false;
						this.label7.Text = ConvertDownlodaedPstoMBOX.DecodeFrom64("7JmE77+95LqC");
						MessageBox.Show(ConvertDownlodaedPstoMBOX.DecodeFrom64("7JmE77+95LqC"), this.pd.pd_title, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
					}
				}
				catch
				{
				}
			}
		}
		/// <summary>
		/// Pushes the node's new state down to all its descendants; the parent's state is left as
		/// it is.
		/// </summary>
		private void trv_DestinationToView_AfterCheck(object sender, TreeViewEventArgs e)
		{
			if (e.Node.Checked)
			{
				this.CheckforAllTreeCheckedStatus(e.Node, true);
				return;
			}
			this.CheckforAllTreeCheckedStatus(e.Node, false);
		}
		/// <summary>
		/// Wired to btnProcess in InitializeComponent.
		/// </summary>
		private void btnFinish_Click_2(object sender, EventArgs e)
		{
			base.Close();
		}
		/// <summary>
		/// Disposing components also disposes imageListTV, which was created with that container.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}
		/// <summary>
		/// The tree's PathSeparator is set to DirectorySeparatorChar so that node FullPath values
		/// can equal file paths in ParseTreeCheckedStatus. The combo items are the five strings
		/// FetchClientConnection compares against. The host and port defaults repeat the
		/// constructor's field values.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new Container();
			ComponentResourceManager resources = new ComponentResourceManager(typeof(GMailMigration));
			this.groupBox1 = new GroupBox();
			this.dtpStartDate = new DateTimePicker();
			this.dtpEndDate = new DateTimePicker();
			this.lblPort = new Label();
			this.txtPort = new TextBox();
			this.cmbSecureConnection = new ComboBox();
			this.txtHostServer = new TextBox();
			this.label6 = new Label();
			this.label3 = new Label();
			this.label10 = new Label();
			this.txtPassword = new TextBox();
			this.txtUsername = new TextBox();
			this.label1 = new Label();
			this.btnVerifyCredentials = new Button();
			this.groupBox6 = new GroupBox();
			this.label4 = new Label();
			this.label5 = new Label();
			this.groupBox5 = new GroupBox();
			this.btnStartMigration = new Button();
			this.groupBox2 = new GroupBox();
			this.lblCaption = new Label();
			this.labelX = new Label();
			this.label7 = new Label();
			this.groupBox4 = new GroupBox();
			this.pnlSpinner = new Panel();
			this.spinner = new MRG.Controls.UI.LoadingCircle();
			this.lblSpinner = new Label();
			this.btnProcess = new Button();
			this.progressBar1 = new ProgressBar();
			this.pictureBox1 = new PictureBox();
			this.trv_DestinationToView = new TreeView();
			this.panel1 = new Panel();
			this.imageListTV = new ImageList(this.components);
			this.chkDateFilter = new CheckBox();
			this.groupBox1.SuspendLayout();
			this.groupBox6.SuspendLayout();
			this.groupBox5.SuspendLayout();
			this.groupBox2.SuspendLayout();
			this.groupBox4.SuspendLayout();
			this.pnlSpinner.SuspendLayout();
			((ISupportInitialize)this.pictureBox1).BeginInit();
			this.panel1.SuspendLayout();
			base.SuspendLayout();
			this.groupBox1.Controls.Add(this.lblPort);
			this.groupBox1.Controls.Add(this.txtPort);
			this.groupBox1.Controls.Add(this.label10);
			this.groupBox1.Controls.Add(this.cmbSecureConnection);
			this.groupBox1.Controls.Add(this.txtHostServer);
			this.groupBox1.Controls.Add(this.label6);
			this.groupBox1.Controls.Add(this.txtPassword);
			this.groupBox1.Controls.Add(this.txtUsername);
			this.groupBox1.Controls.Add(this.label1);
			this.groupBox1.Controls.Add(this.label3);
			this.groupBox1.Controls.Add(this.btnVerifyCredentials);
			this.groupBox1.Location = new Point(327, 149);
			this.groupBox1.Margin = new System.Windows.Forms.Padding(4);
			this.groupBox1.Name = ConvertDownlodaedPstoMBOX.DecodeFrom64("Z3JvdXBCb3gx");
			this.groupBox1.Padding = new System.Windows.Forms.Padding(4);
			this.groupBox1.Size = new Size(655, 279);
			this.groupBox1.TabIndex = 0;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = ConvertDownlodaedPstoMBOX.DecodeFrom64("NLywEtqYnHmggECwnbmDDPYMkVw3mzXRNNdaplBIJ6Q=");
			this.lblPort.AutoSize = true;
			this.lblPort.Location = new Point(28, 170);
			this.lblPort.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
			this.lblPort.Name = ConvertDownlodaedPstoMBOX.DecodeFrom64("bGJsRW5kRGF0ZQ==");
			this.lblPort.Size = new Size(46, 17);
			this.lblPort.TabIndex = 14;
			this.lblPort.Text = ConvertDownlodaedPstoMBOX.DecodeFrom64("6KKt");
			this.txtPort.Location = new Point(201, 161);
			this.txtPort.Margin = new System.Windows.Forms.Padding(4);
			this.txtPort.Name = ConvertDownlodaedPstoMBOX.DecodeFrom64("dHh0UG9ydA==");
			this.txtPort.Size = new Size(417, 22);
			this.txtPort.TabIndex = 13;
			this.txtPort.Text = ConvertDownlodaedPstoMBOX.DecodeFrom64("VE9QTEVWRUw=");
			this.label10.AutoSize = true;
			this.label10.Location = new Point(27, 207);
			this.label10.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
			this.label10.Name = ConvertDownlodaedPstoMBOX.DecodeFrom64("bGJsU3RhcnREYXRl");
			this.label10.Size = new Size(113, 17);
			this.label10.TabIndex = 12;
			this.label10.Text = ConvertDownlodaedPstoMBOX.DecodeFrom64("7Kad652Q7Y26");
			this.cmbSecureConnection.DropDownStyle = ComboBoxStyle.DropDownList;
			this.cmbSecureConnection.FormattingEnabled = true;
			this.cmbSecureConnection.Items.AddRange(new object[]
			{
				ConvertDownlodaedPstoMBOX.DecodeFrom64("5piO"),
				ConvertDownlodaedPstoMBOX.DecodeFrom64("5Z2H"),
				ConvertDownlodaedPstoMBOX.DecodeFrom64("U3RBUlRUTFM="),
				ConvertDownlodaedPstoMBOX.DecodeFrom64("U1NM"),
				ConvertDownlodaedPstoMBOX.DecodeFrom64("VExT")
			});
			this.cmbSecureConnection.Location = new Point(201, 197);
			this.cmbSecureConnection.Margin = new System.Windows.Forms.Padding(4);
			this.cmbSecureConnection.Name = ConvertDownlodaedPstoMBOX.DecodeFrom64("Y21iU2VjdXJlQ29ubmVjdGlvbg==");
			this.cmbSecureConnection.Size = new Size(417, 24);
			this.cmbSecureConnection.TabIndex = 11;
			this.txtHostServer.Location = new Point(201, 36);
			this.txtHostServer.Margin = new System.Windows.Forms.Padding(4);
			this.txtHostServer.Name = ConvertDownlodaedPstoMBOX.DecodeFrom64("dHh0SG9zdFNlcnZlcg==");
			this.txtHostServer.Size = new Size(417, 22);
			this.txtHostServer.TabIndex = 10;
			this.txtHostServer.Text = ConvertDownlodaedPstoMBOX.DecodeFrom64("TkRH");
			this.label6.AutoSize = true;
			this.label6.Location = new Point(28, 39);
			this.label6.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
			this.label6.Name = ConvertDownlodaedPstoMBOX.DecodeFrom64("bGJsSG9zdFNlcnZlcg==");
			this.label6.Size = new Size(92, 17);
			this.label6.TabIndex = 9;
			this.label6.Text = ConvertDownlodaedPstoMBOX.DecodeFrom64("7ISc67KE66qFIA==");
			this.txtPassword.Location = new Point(201, 121);
			this.txtPassword.Margin = new System.Windows.Forms.Padding(4);
			this.txtPassword.Name = ConvertDownlodaedPstoMBOX.DecodeFrom64("dHg6MDVsv9lfjnG=");
			this.txtPassword.Size = new Size(417, 22);
			this.txtPassword.TabIndex = 5;
			this.txtPassword.UseSystemPasswordChar = true;
			this.txtUsername.Location = new Point(201, 80);
			this.txtUsername.Margin = new System.Windows.Forms.Padding(4);
			this.txtUsername.Name = ConvertDownlodaedPstoMBOX.DecodeFrom64("dHh0VXNlcm5hbWU=");
			this.txtUsername.Size = new Size(417, 22);
			this.txtUsername.TabIndex = 4;
			this.label1.AutoSize = true;
			this.label1.Location = new Point(28, 124);
			this.label1.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
			this.label1.Name = ConvertDownlodaedPstoMBOX.DecodeFrom64("bGJsUGFzc3dvcmQ=");
			this.label1.Size = new Size(81, 17);
			this.label1.TabIndex = 3;
			this.label1.Text = ConvertDownlodaedPstoMBOX.DecodeFrom64("67mE67CA67KI7Zi4");
			this.label3.AutoSize = true;
			this.label3.Location = new Point(28, 84);
			this.label3.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
			this.label3.Name = ConvertDownlodaedPstoMBOX.DecodeFrom64("bGJsVXNlcm5hbWU=");
			this.label3.Size = new Size(146, 17);
			this.label3.TabIndex = 2;
			this.label3.Text = ConvertDownlodaedPstoMBOX.DecodeFrom64("7IKs7Jqp7J6QIO2VtOuLueuplOydvCDso7zshYg=");
			this.btnVerifyCredentials.FlatAppearance.BorderColor = Color.FromArgb(64, 64, 64);
			this.btnVerifyCredentials.FlatStyle = FlatStyle.Flat;
			this.btnVerifyCredentials.Location = new Point(201, 230);
			this.btnVerifyCredentials.Margin = new System.Windows.Forms.Padding(4);
			this.btnVerifyCredentials.Name = ConvertDownlodaedPstoMBOX.DecodeFrom64("YnDcXyAezTP9H6OdTNNdwSxsuZF=");
			this.btnVerifyCredentials.Size = new Size(201, 39);
			this.btnVerifyCredentials.TabIndex = 0;
			this.btnVerifyCredentials.Text = ConvertDownlodaedPstoMBOX.DecodeFrom64("7J32691908jnB0SEu3Ufu");
			this.btnVerifyCredentials.UseVisualStyleBackColor = true;
			this.btnVerifyCredentials.Click += new EventHandler(this.btnVerifyCredentials_Click);
			this.groupBox6.Controls.Add(this.groupBox5);
			this.groupBox6.Controls.Add(this.btnStartMigration);
			this.groupBox6.Location = new Point(327, 436);
			this.groupBox6.Margin = new System.Windows.Forms.Padding(4);
			this.groupBox6.Name = ConvertDownlodaedPstoMBOX.DecodeFrom64("Z3JvdXBCb3gz");
			this.groupBox6.Padding = new System.Windows.Forms.Padding(4);
			this.groupBox6.Size = new Size(655, 199);
			this.groupBox6.TabIndex = 1;
			this.groupBox6.TabStop = false;
			this.groupBox6.Text = ConvertDownlodaedPstoMBOX.DecodeFrom64("7JeF6r2E64ukESDsobDqsbQ=");
			this.groupBox5.Controls.Add(this.chkDateFilter);
			this.groupBox5.Controls.Add(this.label4);
			this.groupBox5.Controls.Add(this.label5);
			this.groupBox5.Controls.Add(this.dtpEndDate);
			this.groupBox5.Controls.Add(this.dtpStartDate);
			this.groupBox5.FlatStyle = FlatStyle.Flat;
			this.groupBox5.Location = new Point(16, 38);
			this.groupBox5.Margin = new System.Windows.Forms.Padding(4);
			this.groupBox5.Name = ConvertDownlodaedPstoMBOX.DecodeFrom64("Z3JvdXBCb3g0");
			this.groupBox5.Padding = new System.Windows.Forms.Padding(4);
			this.groupBox5.Size = new Size(624, 106);
			this.groupBox5.TabIndex = 30;
			this.groupBox5.TabStop = false;
			this.chkDateFilter.AutoSize = true;
			this.chkDateFilter.Location = new Point(9, 0);
			this.chkDateFilter.Margin = new System.Windows.Forms.Padding(4);
			this.chkDateFilter.Name = ConvertDownlodaedPstoMBOX.DecodeFrom64("Y2hrRGF0ZUZpbHRlcg==");
			this.chkDateFilter.Size = new Size(141, 21);
			this.chkDateFilter.TabIndex = 4;
			this.chkDateFilter.Text = ConvertDownlodaedPstoMBOX.DecodeFrom64("RGF0ZSBmaWx0ZXI=");
			this.chkDateFilter.UseVisualStyleBackColor = true;
			this.label4.AutoSize = true;
			this.label4.Location = new Point(24, 74);
			this.label4.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
			this.label4.Name = ConvertDownlodaedPstoMBOX.DecodeFrom64("bGJzdG90bw==");
			this.label4.Size = new Size(67, 17);
			this.label4.TabIndex = 3;
			this.label4.Text = ConvertDownlodaedPstoMBOX.DecodeFrom64("7KKF66OM7J287J28");
			this.label5.AutoSize = true;
			this.label5.Location = new Point(25, 41);
			this.label5.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
			this.label5.Name = ConvertDownlodaedPstoMBOX.DecodeFrom64("bGJzRnJvbQ==");
			this.label5.Size = new Size(72, 17);
			this.label5.TabIndex = 2;
			this.label5.Text = ConvertDownlodaedPstoMBOX.DecodeFrom64("7Iuc7J287J28");
			this.dtpEndDate.Location = new Point(101, 69);
			this.dtpEndDate.Margin = new System.Windows.Forms.Padding(4);
			this.dtpEndDate.Name = ConvertDownlodaedPstoMBOX.DecodeFrom64("ZHRwRW5kRGF0ZQ==");
			this.dtpEndDate.Size = new Size(504, 22);
			this.dtpEndDate.TabIndex = 1;
			this.dtpStartDate.Location = new Point(101, 36);
			this.dtpStartDate.Margin = new System.Windows.Forms.Padding(4);
			this.dtpStartDate.Name = ConvertDownlodaedPstoMBOX.DecodeFrom64("ZHRwU3RhcnREYXRl");
			this.dtpStartDate.Size = new Size(504, 22);
			this.dtpStartDate.TabIndex = 0;
			this.btnStartMigration.BackColor = Color.Gray;
			this.btnStartMigration.FlatStyle = FlatStyle.Flat;
			this.btnStartMigration.ForeColor = Color.White;
			this.btnStartMigration.Location = new Point(117, 153);
			this.btnStartMigration.Margin = new System.Windows.Forms.Padding(4);
			this.btnStartMigration.Name = ConvertDownlodaedPstoMBOX.DecodeFrom64("YnRuU3RhcnRNaWdyYXRpb24=");
			this.btnStartMigration.Size = new Size(231, 39);
			this.btnStartMigration.TabIndex = 2;
			this.btnStartMigration.Text = ConvertDownlodaedPstoMBOX.DecodeFrom64("7J28642Y7Jew7Iug64uk");
			this.btnStartMigration.UseVisualStyleBackColor = false;
			this.btnStartMigration.Click += new EventHandler(this.btnStartMigration_Click);
			this.groupBox2.Controls.Add(this.trv_DestinationToView);
			this.groupBox2.Dock = DockStyle.Fill;
			this.groupBox2.Location = new Point(8, 12);
			this.groupBox2.Margin = new System.Windows.Forms.Padding(4);
			this.groupBox2.Name = ConvertDownlodaedPstoMBOX.DecodeFrom64("Z3JvdXBCb3g3");
			this.groupBox2.Padding = new System.Windows.Forms.Padding(4);
			this.groupBox2.Size = new Size(301, 695);
			this.groupBox2.TabIndex = 2;
			this.groupBox2.TabStop = false;
			this.groupBox2.Text = ConvertDownlodaedPstoMBOX.DecodeFrom64("7KCA7J6l7JyE7LmY");
			this.lblCaption.AutoSize = true;
			this.lblCaption.Font = new Font(ConvertDownlodaedPstoMBOX.DecodeFrom64("TWljcm9zb2Z0IFNhbnMgU2VyaWY="), 10.25f, FontStyle.Bold, GraphicsUnit.Pixel, 0);
			this.lblCaption.ForeColor = SystemColors.ActiveCaptionText;
			this.lblCaption.Location = new Point(653, 116);
			this.lblCaption.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
			this.lblCaption.Name = ConvertDownlodaedPstoMBOX.DecodeFrom64("bGJsQ2FwdGlvbg==");
			this.lblCaption.Size = new Size(90, 13);
			this.lblCaption.TabIndex = 3;
			this.lblCaption.Text = ConvertDownlodaedPstoMBOX.DecodeFrom64("7Jew6rKw7Jet7Ji4Og==");
			this.labelX.AutoSize = true;
			this.labelX.Font = new Font(ConvertDownlodaedPstoMBOX.DecodeFrom64("TWljcm9zb2Z0IFNhbnMgU2VyaWY="), 10.25f, FontStyle.Bold, GraphicsUnit.Pixel, 0);
			this.labelX.ForeColor = Color.Green;
			this.labelX.Location = new Point(781, 116);
			this.labelX.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
			this.labelX.Name = ConvertDownlodaedPstoMBOX.DecodeFrom64("bGFiZWxY");
			this.labelX.Size = new Size(92, 13);
			this.labelX.TabIndex = 4;
			this.labelX.Text = ConvertDownlodaedPstoMBOX.DecodeFrom64("5broY06il");
			this.groupBox4.Controls.Add(this.pnlSpinner);
			this.groupBox4.Controls.Add(this.btnProcess);
			this.groupBox4.Controls.Add(this.label7);
			this.groupBox4.Controls.Add(this.progressBar1);
			this.groupBox4.Location = new Point(327, 649);
			this.groupBox4.Margin = new System.Windows.Forms.Padding(4);
			this.groupBox4.Name = ConvertDownlodaedPstoMBOX.DecodeFrom64("Z3JvdXBCb3g1");
			this.groupBox4.Padding = new System.Windows.Forms.Padding(4);
			this.groupBox4.Size = new Size(653, 146);
			this.groupBox4.TabIndex = 5;
			this.groupBox4.TabStop = false;
			this.groupBox4.Text = ConvertDownlodaedPstoMBOX.DecodeFrom64("7Jew6rK1Jjq067CU");
			this.pnlSpinner.Anchor = (AnchorStyles.Top | AnchorStyles.Right);
			this.pnlSpinner.BorderStyle = BorderStyle.FixedSingle;
			this.pnlSpinner.Controls.Add(this.spinner);
			this.pnlSpinner.Controls.Add(this.lblSpinner);
			this.pnlSpinner.Location = new Point(309, 96);
			this.pnlSpinner.Margin = new System.Windows.Forms.Padding(4);
			this.pnlSpinner.Name = ConvertDownlodaedPstoMBOX.DecodeFrom64("cG5sU3Bpbm5lcg==");
			this.pnlSpinner.Size = new Size(327, 38);
			this.pnlSpinner.TabIndex = 23;
			this.pnlSpinner.Visible = false;
			this.spinner.Active = false;
			this.spinner.BackColor = Color.Transparent;
			this.spinner.Color = Color.DarkGray;
			this.spinner.ForeColor = SystemColors.HotTrack;
			this.spinner.InnerCircleRadius = 5;
			this.spinner.Location = new Point(0, 4);
			this.spinner.Margin = new System.Windows.Forms.Padding(4);
			this.spinner.Name = ConvertDownlodaedPstoMBOX.DecodeFrom64("bG9hZGluZ0NpcmNsZTE=");
			this.spinner.NumberSpoke = 12;
			this.spinner.OuterCircleRadius = 11;
			this.spinner.RotationSpeed = 80;
			this.spinner.Size = new Size(49, 30);
			this.spinner.SpokeThickness = 2;
			this.spinner.StylePreset = MRG.Controls.UI.LoadingCircle.StylePresets.MacOSX;
			this.spinner.TabIndex = 15;
			this.spinner.Text = ConvertDownlodaedPstoMBOX.DecodeFrom64("bG9hZGluZ0NpcmNsZTE=");
			this.lblSpinner.AutoSize = true;
			this.lblSpinner.Location = new Point(57, 10);
			this.lblSpinner.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
			this.lblSpinner.Name = ConvertDownlodaedPstoMBOX.DecodeFrom64("bGJsU3Bpbm5lcg==");
			this.lblSpinner.Size = new Size(208, 17);
			this.lblSpinner.TabIndex = 0;
			this.lblSpinner.Text = ConvertDownlodaedPstoMBOX.DecodeFrom64("7LKY66as67Cx67CVIOyijO2ZleyekCDquLDri6Er");
			this.btnProcess.BackColor = Color.DarkGray;
			this.btnProcess.FlatStyle = FlatStyle.Flat;
			this.btnProcess.ForeColor = Color.White;
			this.btnProcess.Location = new Point(135, 96);
			this.btnProcess.Margin = new System.Windows.Forms.Padding(4);
			this.btnProcess.Name = ConvertDownlodaedPstoMBOX.DecodeFrom64("YnRuUHJvY2Vzcw==");
			this.btnProcess.Size = new Size(149, 38);
			this.btnProcess.TabIndex = 2;
			this.btnProcess.Text = ConvertDownlodaedPstoMBOX.DecodeFrom64("65SxOuyepeyXrOq4sA==");
			this.btnProcess.UseVisualStyleBackColor = false;
			this.btnProcess.Click += new EventHandler(this.btnFinish_Click_2);
			this.label7.AutoSize = true;
			this.label7.Location = new Point(21, 41);
			this.label7.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
			this.label7.Name = ConvertDownlodaedPstoMBOX.DecodeFrom64("bGJsTWVzc2FnZQ==");
			this.label7.Size = new Size(83, 17);
			this.label7.TabIndex = 1;
			this.label7.Text = ConvertDownlodaedPstoMBOX.DecodeFrom64("6rOE7Za5IOykke2KuC4uLi4uLg==");
			this.progressBar1.Location = new Point(25, 75);
			this.progressBar1.Margin = new System.Windows.Forms.Padding(4);
			this.progressBar1.Name = ConvertDownlodaedPstoMBOX.DecodeFrom64("cHJvZ3Jlc3NCYXIx");
			this.progressBar1.Size = new Size(615, 12);
			this.progressBar1.TabIndex = 0;
			this.pictureBox1.BackColor = Color.FromArgb(240, 240, 240);
			this.pictureBox1.Dock = DockStyle.Top;
			this.pictureBox1.Image = resources.GetObject(ConvertDownlodaedPstoMBOX.DecodeFrom64("cGljdHVyZUJveDEuSW1hZ2U=")) as Image;
			this.pictureBox1.Location = new Point(0, 0);
			this.pictureBox1.Margin = new System.Windows.Forms.Padding(4);
			this.pictureBox1.Name = ConvertDownlodaedPstoMBOX.DecodeFrom64("cGljdHVyZUJveDE=");
			this.pictureBox1.Size = new Size(1009, 90);
			this.pictureBox1.SizeMode = PictureBoxSizeMode.CenterImage;
			this.pictureBox1.TabIndex = 6;
			this.pictureBox1.TabStop = false;
			this.trv_DestinationToView.CheckBoxes = true;
			this.trv_DestinationToView.Dock = DockStyle.Fill;
			this.trv_DestinationToView.FullRowSelect = true;
			this.trv_DestinationToView.HideSelection = false;
			this.trv_DestinationToView.ImageIndex = 0;
			this.trv_DestinationToView.ImageList = this.imageListTV;
			this.trv_DestinationToView.PathSeparator = Path.DirectorySeparatorChar.ToString();
			this.trv_DestinationToView.Location = new Point(4, 19);
			this.trv_DestinationToView.Margin = new System.Windows.Forms.Padding(4);
			this.trv_DestinationToView.Name = ConvertDownlodaedPstoMBOX.DecodeFrom64("dHJlZVZpZXcyX0NNVA==");
			this.trv_DestinationToView.SelectedImageIndex = 0;
			this.trv_DestinationToView.Size = new Size(293, 672);
			this.trv_DestinationToView.TabIndex = 21;
			this.trv_DestinationToView.AfterCheck += new TreeViewEventHandler(this.trv_DestinationToView_AfterCheck);
			this.panel1.BackColor = SystemColors.Control;
			this.panel1.Controls.Add(this.groupBox2);
			this.panel1.Dock = DockStyle.Left;
			this.panel1.Location = new Point(0, 90);
			this.panel1.Margin = new System.Windows.Forms.Padding(4);
			this.panel1.Name = ConvertDownlodaedPstoMBOX.DecodeFrom64("cG5sRGlyZWN0b3J5VHJlZeuTnA==");
			this.panel1.Padding = new System.Windows.Forms.Padding(8, 12, 8, 12);
			this.panel1.Size = new Size(317, 719);
			this.panel1.TabIndex = 7;
			this.imageListTV.ImageStream = (ImageListStreamer)resources.GetObject(ConvertDownlodaedPstoMBOX.DecodeFrom64("aW1hZ2VMaXN0VFYuSW1hZ2VTdHJlYW3gkARMaXN0"));
			this.imageListTV.TransparentColor = Color.Transparent;
			this.imageListTV.Images.SetKeyName(0, ConvertDownlodaedPstoMBOX.DecodeFrom64("Y3VzdG9tIGVtYWlsIGFjY291bnRpY28="));
			this.imageListTV.Images.SetKeyName(1, ConvertDownlodaedPstoMBOX.DecodeFrom64("RXhjaGFuZ2VfMjAwM19EYXRhLmljbw=="));
			this.imageListTV.Images.SetKeyName(2, ConvertDownlodaedPstoMBOX.DecodeFrom64("aW5ib3guaWNv"));
			this.imageListTV.Images.SetKeyName(3, ConvertDownlodaedPstoMBOX.DecodeFrom64("NTZfNTUxOCgxXS5wbmc="));
			this.imageListTV.Images.SetKeyName(4, ConvertDownlodaedPstoMBOX.DecodeFrom64("NTZfNTUxOCgyXS5wbmc="));
			this.imageListTV.Images.SetKeyName(5, ConvertDownlodaedPstoMBOX.DecodeFrom64("YnVzeV9mb2xkZXIyNTYy"));
			this.imageListTV.Images.SetKeyName(6, ConvertDownlodaedPstoMBOX.DecodeFrom64("Y29udGFjdHNfZm9sZGVyMjU2Mg=="));
			this.imageListTV.Images.SetKeyName(7, ConvertDownlodaedPstoMBOX.DecodeFrom64("c2VuZG1haWw="));
			this.imageListTV.Images.SetKeyName(8, ConvertDownlodaedPstoMBOX.DecodeFrom64("c2VudF9pdGVtc19mb2xkZXIyNTYy"));
			this.imageListTV.Images.SetKeyName(9, ConvertDownlodaedPstoMBOX.DecodeFrom64("RHJhZnRzX2ZvbGRlcjI1NjI="));
			this.imageListTV.Images.SetKeyName(10, ConvertDownlodaedPstoMBOX.DecodeFrom64("Zm9sZGVyMjU2Mg=="));
			this.imageListTV.Images.SetKeyName(11, ConvertDownlodaedPstoMBOX.DecodeFrom64("TWFjX0JhY2tzdG9yZV9GaWxlXzRfMjAwOQ=="));
			base.AutoScaleDimensions = new SizeF(8f, 16f);
			base.AutoScaleMode = AutoScaleMode.Font;
			this.BackColor = Color.White;
			base.ClientSize = new Size(1009, 809);
			base.Controls.Add(this.panel1);
			base.Controls.Add(this.pictureBox1);
			base.Controls.Add(this.groupBox4);
			base.Controls.Add(this.labelX);
			base.Controls.Add(this.lblCaption);
			base.Controls.Add(this.groupBox6);
			base.Controls.Add(this.groupBox1);
			base.FormBorderStyle = FormBorderStyle.FixedDialog;
			base.Icon = resources.GetObject(ConvertDownlodaedPstoMBOX.DecodeFrom64("JHRoaXMuaWNvbk1haW5NZGk=")) as Icon;
			base.Margin = new System.Windows.Forms.Padding(4);
			base.MaximizeBox = false;
			base.MinimizeBox = false;
			base.Name = ConvertDownlodaedPstoMBOX.DecodeFrom64("R01pZ3JhdGlvbldpemFyZEZvcm0=");
			this.Text = ConvertDownlodaedPstoMBOX.DecodeFrom64("4qug64Og7J20IOuniOydtOq3uOugiOydtOyFmCDrp6TsiqTthLA=");
			base.Load += new EventHandler(this.GMIgrationWizardForm_Load);
			this.groupBox1.ResumeLayout(false);
			this.groupBox1.PerformLayout();
			this.groupBox6.ResumeLayout(false);
			this.groupBox5.ResumeLayout(false);
			this.groupBox5.PerformLayout();
			this.groupBox2.ResumeLayout(false);
			this.groupBox4.ResumeLayout(false);
			this.groupBox4.PerformLayout();
			this.pnlSpinner.ResumeLayout(false);
			this.pnlSpinner.PerformLayout();
			((ISupportInitialize)this.pictureBox1).EndInit();
			this.panel1.ResumeLayout(false);
			base.ResumeLayout(false);
			base.PerformLayout();
		}
		/// <summary>
		/// Invoked from the connection thread, so the label change runs on the UI thread.
		/// </summary>
		private void setStatusFormTextInnerMethod()
		{
			this.label7.Text = ConvertDownlodaedPstoMBOX.DecodeFrom64("7J2Y7J2Y7KCE6riwOiDqsbjrpqzsnZjsoJU=");
		}
		private void setFetchFolderMethod()
		{
			this.label7.Text = ConvertDownlodaedPstoMBOX.DecodeFrom64("M+KGguKGiCDtlojsl6YgIO2TiOqzoCDtlYTtmITqsIDtg4kg6rmA7Iug7Jql");
		}
		/// <summary>
		/// Marshalled from LoadData. It also disables btnProcess, which is the only button wired to
		/// close the form.
		/// </summary>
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
		/// <summary>
		/// Runs on the UI thread through Invoke, which blocks. The worker thread therefore waits
		/// until the completion box is dismissed before LoadData returns.
		/// </summary>
		private void EnableMigrationControls()
		{
			this.trv_DestinationToView.Enabled = true;
			this.groupBox1.Enabled = true;
			this.groupBox6.Enabled = true;
			this.groupBox2.Enabled = true;
			this.btnProcess.Enabled = true;
			this.progressBar1.Value = 0;
			this.btnProcess.Text = ConvertDownlodaedPstoMBOX.DecodeFrom64("5oCd64aS");
			this.pnlSpinner.Visible = false;
			this.spinner.Active = false;
			this.label7.Text = ConvertDownlodaedPstoMBOX.DecodeFrom64("7JmE77+95LqC");
			MessageBox.Show(ConvertDownlodaedPstoMBOX.DecodeFrom64("7JmE77+95LqC"), this.pd.pd_title, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
		}
	}
}
