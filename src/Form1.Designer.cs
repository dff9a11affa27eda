using System.Windows.Forms;
using MRG.Controls.UI;
using OutlookStyleControls;
using Paravit;

namespace BrisaFen
{
    partial class Form1
    {
        private System.ComponentModel.IContainer components;

        private MenuStrip menuStrip1;
        private ToolStripMenuItem fileToolStripMenuItem;
        private ToolStripMenuItem toolStripMenuItem8;
        private ToolStripMenuItem saveToolStripMenuItem;
        private ToolStripMenuItem toolpstToexhangeStripMenuItem;
        private ToolStripMenuItem toolStripMenuItem2;
        private ToolStripMenuItem toolStripMenuItem4;
        private ToolStripMenuItem helpMenuToolStripMenuItem;
        private ToolStripMenuItem helpToolStripMenuItem;
        private ToolStripMenuItem ToolStripMenuItemLicense;
        private ToolStripMenuItem buyNowToolStripMenuItem;
        private ToolStripMenuItem aboutToolStripMenuItem;
        private Panel panelTop;
        private Button buttonSave;
        private Button buttonConvert;
        private LinkLabel aboutLinkLabel;
        private LinkLabel upgradeNowLinkLabel;
        private LinkLabel onlineHelpLinkLabel;
        private OutlookBar outlookBar1;
        private Label labelPageTitle;
        private Panel panelConverter;
        private SplitContainer splitContainer1;
        private SplitContainer splitContainer2;
        private TreeView treeView1;
        private ImageList imageListTree;
        private Label lblCurFolder;
        private FastObjectListView fastObjectListView1;
        private Panel panelPreview;
        private Label labelFrom;
        private Label labelSubject;
        private Label labelDate;
        private Label labelTo;
        private Label labelCc;
        private Label labelFromValue;
        private Label labelSubjectValue;
        private Label labelDateValue;
        private Label labelToValue;
        private Label labelCcValue;
        private ListView lvAttachments;
        private ImageList ourSmallImageList;
        private ImageList ourLargeImageList;
        private WebBrowser webBrowser1;
        private Panel panelLoading;
        private LoadingCircle loadingCircle1;
        private Label labelLoading;
        private Button button13;
        private Label labelPleaseWait;
        private StatusStrip statusStrip1;
        private ToolStripStatusLabel toolStripStatusLabel2;
        private ToolStripProgressBar toolStripProgressBar1;

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form1));
            this.menuStrip1 = new MenuStrip();
            this.fileToolStripMenuItem = new ToolStripMenuItem();
            this.toolStripMenuItem8 = new ToolStripMenuItem();
            this.saveToolStripMenuItem = new ToolStripMenuItem();
            this.toolpstToexhangeStripMenuItem = new ToolStripMenuItem();
            this.toolStripMenuItem2 = new ToolStripMenuItem();
            this.toolStripMenuItem4 = new ToolStripMenuItem();
            this.helpMenuToolStripMenuItem = new ToolStripMenuItem();
            this.helpToolStripMenuItem = new ToolStripMenuItem();
            this.ToolStripMenuItemLicense = new ToolStripMenuItem();
            this.buyNowToolStripMenuItem = new ToolStripMenuItem();
            this.aboutToolStripMenuItem = new ToolStripMenuItem();
            this.panelTop = new Panel();
            this.buttonSave = new Button();
            this.buttonConvert = new Button();
            this.aboutLinkLabel = new LinkLabel();
            this.upgradeNowLinkLabel = new LinkLabel();
            this.onlineHelpLinkLabel = new LinkLabel();
            this.outlookBar1 = new OutlookBar();
            this.labelPageTitle = new Label();
            this.panelConverter = new Panel();
            this.splitContainer1 = new SplitContainer();
            this.splitContainer2 = new SplitContainer();
            this.treeView1 = new TreeView();
            this.imageListTree = new ImageList(this.components);
            this.lblCurFolder = new Label();
            this.fastObjectListView1 = new FastObjectListView();
            this.panelPreview = new Panel();
            this.labelFrom = new Label();
            this.labelSubject = new Label();
            this.labelDate = new Label();
            this.labelTo = new Label();
            this.labelCc = new Label();
            this.labelFromValue = new Label();
            this.labelSubjectValue = new Label();
            this.labelDateValue = new Label();
            this.labelToValue = new Label();
            this.labelCcValue = new Label();
            this.lvAttachments = new ListView();
            this.ourSmallImageList = new ImageList(this.components);
            this.ourLargeImageList = new ImageList(this.components);
            this.webBrowser1 = new WebBrowser();
            this.panelLoading = new Panel();
            this.loadingCircle1 = new LoadingCircle();
            this.labelLoading = new Label();
            this.button13 = new Button();
            this.labelPleaseWait = new Label();
            this.statusStrip1 = new StatusStrip();
            this.toolStripStatusLabel2 = new ToolStripStatusLabel();
            this.toolStripProgressBar1 = new ToolStripProgressBar();
            this.SuspendLayout();
            //
            // menuStrip1
            //
            this.menuStrip1.Items.AddRange(new ToolStripItem[] { this.fileToolStripMenuItem, this.helpMenuToolStripMenuItem });
            this.menuStrip1.Name = "menuStrip1";
            this.fileToolStripMenuItem.Text = "&File";
            this.fileToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] { this.toolStripMenuItem8, this.saveToolStripMenuItem, this.toolpstToexhangeStripMenuItem, this.toolStripMenuItem2, this.toolStripMenuItem4 });
            this.toolStripMenuItem8.Text = "&Open MBOX Files...";
            this.toolStripMenuItem8.Click += new System.EventHandler(this.toolStripMenuItem8_Click);
            this.saveToolStripMenuItem.Text = "&Save As...";
            this.saveToolStripMenuItem.Enabled = false;
            this.saveToolStripMenuItem.Click += new System.EventHandler(this.saveToolStripMenuItem_Click);
            this.toolpstToexhangeStripMenuItem.Text = "&Export to PST...";
            this.toolpstToexhangeStripMenuItem.Enabled = false;
            this.toolpstToexhangeStripMenuItem.Click += new System.EventHandler(this.toolpstToexhangeStripMenuItem_Click);
            this.toolStripMenuItem2.Text = "&Migrate to IMAP Server...";
            this.toolStripMenuItem2.Enabled = false;
            this.toolStripMenuItem2.Click += new System.EventHandler(this.toolStripMenuItem2_Click);
            this.toolStripMenuItem4.Text = "E&xit";
            this.toolStripMenuItem4.Click += new System.EventHandler(this.toolStripMenuItem4_Click);
            this.helpMenuToolStripMenuItem.Text = "&Help";
            this.helpMenuToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] { this.helpToolStripMenuItem, this.ToolStripMenuItemLicense, this.buyNowToolStripMenuItem, this.aboutToolStripMenuItem });
            this.helpToolStripMenuItem.Text = "Online &Help";
            this.helpToolStripMenuItem.Click += new System.EventHandler(this.helpToolStripMenuItem_Click);
            this.ToolStripMenuItemLicense.Text = "&Activate License...";
            this.ToolStripMenuItemLicense.Click += new System.EventHandler(this.ToolStripMenuItemLicense_Click);
            this.buyNowToolStripMenuItem.Text = "&Buy Now";
            this.buyNowToolStripMenuItem.Click += new System.EventHandler(this.buyNowToolStripMenuItem_Click);
            this.aboutToolStripMenuItem.Text = "A&bout";
            this.aboutToolStripMenuItem.Click += new System.EventHandler(this.aboutToolStripMenuItem_Click);
            //
            // panelTop
            //
            this.panelTop.Dock = DockStyle.Top;
            this.panelTop.Height = 40;
            this.panelTop.Controls.AddRange(new Control[] { this.buttonSave, this.buttonConvert, this.aboutLinkLabel, this.upgradeNowLinkLabel, this.onlineHelpLinkLabel });
            this.buttonSave.Text = "Save";
            this.buttonSave.Enabled = false;
            this.buttonSave.SetBounds(6, 6, 90, 28);
            this.buttonSave.Click += new System.EventHandler(this.buttonSave_Click);
            this.buttonConvert.Text = "Office 365";
            this.buttonConvert.Enabled = false;
            this.buttonConvert.SetBounds(102, 6, 110, 28);
            this.buttonConvert.Click += new System.EventHandler(this.buttonConvert_Click);
            this.aboutLinkLabel.Text = "About";
            this.aboutLinkLabel.SetBounds(330, 12, 60, 20);
            this.aboutLinkLabel.Click += new System.EventHandler(this.aboutLinkLabel_Click);
            this.upgradeNowLinkLabel.Text = "Upgrade Now";
            this.upgradeNowLinkLabel.SetBounds(395, 12, 90, 20);
            this.upgradeNowLinkLabel.Click += new System.EventHandler(this.upgradeNowLinkLabel_Click);
            this.onlineHelpLinkLabel.Text = "Online Help";
            this.onlineHelpLinkLabel.SetBounds(490, 12, 90, 20);
            this.onlineHelpLinkLabel.Click += new System.EventHandler(this.onlineHelpLinkLabel_Click);
            //
            // outlookBar1: the Outlook bar, one button a page
            //
            this.outlookBar1.Dock = DockStyle.Left;
            this.outlookBar1.Width = 160;
            this.outlookBar1.Name = "outlookBar1";
            this.outlookBar1.Buttons.Add(new OutlookBarButton(CommonLabel.menu_home, null));
            this.outlookBar1.Buttons.Add(new OutlookBarButton(CommonLabel.menu_dropdox_upload, null));
            this.outlookBar1.Buttons.Add(new OutlookBarButton(CommonLabel.menu_box_upload, null));
            this.outlookBar1.Buttons.Add(new OutlookBarButton(CommonLabel.menu_file_manager, null));
            this.outlookBar1.Buttons.Add(new OutlookBarButton(CommonLabel.menu_status, null));
            this.outlookBar1.Buttons.Add(new OutlookBarButton(CommonLabel.menu_help, null));
            this.outlookBar1.ButtonClick += new OutlookBar.ButtonClickEventHandler(this.outlookBar1_ButtonClick);
            this.labelPageTitle.Dock = DockStyle.Top;
            this.labelPageTitle.Height = 28;
            this.labelPageTitle.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold);
            this.labelPageTitle.Text = CommonLabel.menu_home;
            //
            // panelConverter: the converter page
            //
            this.panelConverter.Dock = DockStyle.Fill;
            this.panelConverter.Size = new System.Drawing.Size(940, 620);
            this.panelConverter.Controls.Add(this.panelLoading);
            this.panelConverter.Controls.Add(this.splitContainer1);
            this.splitContainer1.Dock = DockStyle.Fill;
            this.splitContainer1.Size = new System.Drawing.Size(940, 620);
            this.splitContainer1.SplitterDistance = 260;
            this.splitContainer1.FixedPanel = FixedPanel.Panel1;
            this.splitContainer1.Panel1.Controls.Add(this.treeView1);
            this.splitContainer1.Panel1.Controls.Add(this.lblCurFolder);
            this.splitContainer1.Panel2.Controls.Add(this.splitContainer2);
            this.treeView1.Dock = DockStyle.Fill;
            this.treeView1.CheckBoxes = true;
            this.treeView1.HideSelection = false;
            this.treeView1.PathSeparator = System.IO.Path.DirectorySeparatorChar.ToString();
            this.treeView1.Name = "treeView1";
            this.treeView1.AfterSelect += new TreeViewEventHandler(this.treeView1_AfterSelect);
            this.treeView1.AfterCheck += new TreeViewEventHandler(this.treeView1_AfterCheck);
            this.imageListTree.ImageStream = (ImageListStreamer)resources.GetObject("imageListTree.ImageStream");
            this.imageListTree.TransparentColor = System.Drawing.Color.Transparent;
            this.lblCurFolder.Dock = DockStyle.Top;
            this.lblCurFolder.Text = "Source Files";
            this.splitContainer2.Dock = DockStyle.Fill;
            this.splitContainer2.Orientation = Orientation.Horizontal;
            this.splitContainer2.Size = new System.Drawing.Size(676, 620);
            this.splitContainer2.SplitterDistance = 250;
            this.splitContainer2.FixedPanel = FixedPanel.Panel1;
            this.splitContainer2.Panel1.Controls.Add(this.fastObjectListView1);
            this.splitContainer2.Panel2.Controls.Add(this.webBrowser1);
            this.splitContainer2.Panel2.Controls.Add(this.lvAttachments);
            this.splitContainer2.Panel2.Controls.Add(this.panelPreview);
            this.fastObjectListView1.Dock = DockStyle.Fill;
            this.fastObjectListView1.FullRowSelect = true;
            this.fastObjectListView1.GridLines = true;
            this.fastObjectListView1.HideSelection = false;
            this.fastObjectListView1.MultiSelect = false;
            this.fastObjectListView1.View = View.Details;
            this.fastObjectListView1.Name = "fastObjectListView1";
            this.fastObjectListView1.MouseClick += new MouseEventHandler(this.fastObjectListView1_MouseClick);
            //
            // panelPreview: the headers of the selected message
            //
            this.panelPreview.Dock = DockStyle.Top;
            this.panelPreview.Height = 110;
            this.panelPreview.Controls.AddRange(new Control[] { this.labelFrom, this.labelFromValue, this.labelSubject, this.labelSubjectValue, this.labelDate, this.labelDateValue, this.labelTo, this.labelToValue, this.labelCc, this.labelCcValue });
            this.labelFrom.Text = "From :";
            this.labelFrom.SetBounds(4, 4, 60, 20);
            this.labelFromValue.SetBounds(66, 4, 600, 20);
            this.labelSubject.Text = "Subject :";
            this.labelSubject.SetBounds(4, 24, 60, 20);
            this.labelSubjectValue.SetBounds(66, 24, 600, 20);
            this.labelDate.Text = "Date :";
            this.labelDate.SetBounds(4, 44, 60, 20);
            this.labelDateValue.SetBounds(66, 44, 600, 20);
            this.labelTo.Text = "To :";
            this.labelTo.SetBounds(4, 64, 60, 20);
            this.labelToValue.SetBounds(66, 64, 600, 20);
            this.labelCc.Text = "Cc :";
            this.labelCc.SetBounds(4, 84, 60, 20);
            this.labelCcValue.SetBounds(66, 84, 600, 20);
            this.lvAttachments.Dock = DockStyle.Top;
            this.lvAttachments.Height = 40;
            this.lvAttachments.View = View.List;
            this.lvAttachments.Name = "lvAttachments";
            this.webBrowser1.Dock = DockStyle.Fill;
            this.webBrowser1.Name = "webBrowser1";
            //
            // panelLoading: shown while the messages of a file load
            //
            this.panelLoading.Visible = false;
            this.panelLoading.BorderStyle = BorderStyle.FixedSingle;
            this.panelLoading.SetBounds(300, 160, 330, 80);
            this.panelLoading.Controls.AddRange(new Control[] { this.loadingCircle1, this.labelLoading, this.button13, this.labelPleaseWait });
            this.loadingCircle1.SetBounds(8, 8, 40, 40);
            this.loadingCircle1.StylePreset = LoadingCircle.StylePresets.MacOSX;
            this.loadingCircle1.Active = false;
            this.labelLoading.SetBounds(56, 8, 260, 20);
            this.labelPleaseWait.SetBounds(56, 30, 170, 20);
            this.labelPleaseWait.Text = "Please wait...";
            this.labelPleaseWait.Visible = false;
            this.button13.Text = "Stop";
            this.button13.SetBounds(240, 44, 80, 26);
            this.button13.Click += new System.EventHandler(this.button13_Click);
            //
            // statusStrip1
            //
            this.statusStrip1.Items.AddRange(new ToolStripItem[] { this.toolStripStatusLabel2, this.toolStripProgressBar1 });
            this.toolStripStatusLabel2.Spring = true;
            this.toolStripStatusLabel2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.toolStripProgressBar1.Size = new System.Drawing.Size(200, 16);
            //
            // Form1
            //
            this.ClientSize = new System.Drawing.Size(1100, 700);
            this.Controls.Add(this.panelConverter);
            this.Controls.Add(this.labelPageTitle);
            this.Controls.Add(this.outlookBar1);
            this.Controls.Add(this.panelTop);
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.menuStrip1);
            this.MainMenuStrip = this.menuStrip1;
            this.Icon = (System.Drawing.Icon)resources.GetObject("$this.Icon");
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Name = "Form1";
            this.Load += new System.EventHandler(this.Form1_Load);
            this.FormClosing += new FormClosingEventHandler(this.OnFormClosing);
            this.FormClosed += new FormClosedEventHandler(this.Form1_FormClosed);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
