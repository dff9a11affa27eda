using System.Windows.Forms;
using MRG.Controls.UI;
using OutlookStyleControls;
using Paravit;

namespace BrisaFen
{
    partial class Form1
    {
        private System.ComponentModel.IContainer SRXA96EQtT;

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
        private OutlookBar zDxAl3hahQ;
        private Label pf0AhDnnQI;
        private Panel panelConverter;
        private SplitContainer splitContainer1;
        private SplitContainer splitContainer2;
        private TreeView htoMcXv2i6;
        private ImageList kqhMZllL9g;
        private Label lblCurFolder;
        private FastObjectListView KroAIdmrvd;
        private Panel panelPreview;
        private Label labelFrom;
        private Label labelSubject;
        private Label labelDate;
        private Label labelTo;
        private Label labelCc;
        private Label owuMNPNWdS;
        private Label fjhMSmQZd8;
        private Label EC4MWqwONj;
        private Label yCmM0CKFaY;
        private Label JkhM7hHPl1;
        private ListView kt4AukucDr;
        private ImageList ourSmallImageList;
        private ImageList ourLargeImageList;
        private WebBrowser VG2AwaBe2G;
        private Panel xSMMGKHE7C;
        private LoadingCircle y87MaK8nNm;
        private Label guCM3Ct7NG;
        private Button button13;
        private Label xeDMP2EB9U;
        private StatusStrip statusStrip1;
        private ToolStripStatusLabel pKbMveODdL;
        private ToolStripProgressBar aT2MjRDnOu;

        private void InitializeComponent()
        {
            this.SRXA96EQtT = new System.ComponentModel.Container();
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
            this.zDxAl3hahQ = new OutlookBar();
            this.pf0AhDnnQI = new Label();
            this.panelConverter = new Panel();
            this.splitContainer1 = new SplitContainer();
            this.splitContainer2 = new SplitContainer();
            this.htoMcXv2i6 = new TreeView();
            this.kqhMZllL9g = new ImageList(this.SRXA96EQtT);
            this.lblCurFolder = new Label();
            this.KroAIdmrvd = new FastObjectListView();
            this.panelPreview = new Panel();
            this.labelFrom = new Label();
            this.labelSubject = new Label();
            this.labelDate = new Label();
            this.labelTo = new Label();
            this.labelCc = new Label();
            this.owuMNPNWdS = new Label();
            this.fjhMSmQZd8 = new Label();
            this.EC4MWqwONj = new Label();
            this.yCmM0CKFaY = new Label();
            this.JkhM7hHPl1 = new Label();
            this.kt4AukucDr = new ListView();
            this.ourSmallImageList = new ImageList(this.SRXA96EQtT);
            this.ourLargeImageList = new ImageList(this.SRXA96EQtT);
            this.VG2AwaBe2G = new WebBrowser();
            this.xSMMGKHE7C = new Panel();
            this.y87MaK8nNm = new LoadingCircle();
            this.guCM3Ct7NG = new Label();
            this.button13 = new Button();
            this.xeDMP2EB9U = new Label();
            this.statusStrip1 = new StatusStrip();
            this.pKbMveODdL = new ToolStripStatusLabel();
            this.aT2MjRDnOu = new ToolStripProgressBar();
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
            // zDxAl3hahQ: the Outlook bar, one button a page
            //
            this.zDxAl3hahQ.Dock = DockStyle.Left;
            this.zDxAl3hahQ.Width = 160;
            this.zDxAl3hahQ.Name = "zDxAl3hahQ";
            this.zDxAl3hahQ.Buttons.Add(new OutlookBarButton(CommonLabel.menu_home, null));
            this.zDxAl3hahQ.Buttons.Add(new OutlookBarButton(CommonLabel.menu_dropdox_upload, null));
            this.zDxAl3hahQ.Buttons.Add(new OutlookBarButton(CommonLabel.menu_box_upload, null));
            this.zDxAl3hahQ.Buttons.Add(new OutlookBarButton(CommonLabel.menu_file_manager, null));
            this.zDxAl3hahQ.Buttons.Add(new OutlookBarButton(CommonLabel.menu_status, null));
            this.zDxAl3hahQ.Buttons.Add(new OutlookBarButton(CommonLabel.menu_help, null));
            this.zDxAl3hahQ.ButtonClick += new OutlookBar.ButtonClickEventHandler(this.outlookBar1_ButtonClick);
            this.pf0AhDnnQI.Dock = DockStyle.Top;
            this.pf0AhDnnQI.Height = 28;
            this.pf0AhDnnQI.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold);
            this.pf0AhDnnQI.Text = CommonLabel.menu_home;
            //
            // panelConverter: the converter page
            //
            this.panelConverter.Dock = DockStyle.Fill;
            this.panelConverter.Size = new System.Drawing.Size(940, 620);
            this.panelConverter.Controls.Add(this.xSMMGKHE7C);
            this.panelConverter.Controls.Add(this.splitContainer1);
            this.splitContainer1.Dock = DockStyle.Fill;
            this.splitContainer1.Size = new System.Drawing.Size(940, 620);
            this.splitContainer1.SplitterDistance = 260;
            this.splitContainer1.FixedPanel = FixedPanel.Panel1;
            this.splitContainer1.Panel1.Controls.Add(this.htoMcXv2i6);
            this.splitContainer1.Panel1.Controls.Add(this.lblCurFolder);
            this.splitContainer1.Panel2.Controls.Add(this.splitContainer2);
            this.htoMcXv2i6.Dock = DockStyle.Fill;
            this.htoMcXv2i6.CheckBoxes = true;
            this.htoMcXv2i6.HideSelection = false;
            this.htoMcXv2i6.PathSeparator = System.IO.Path.DirectorySeparatorChar.ToString();
            this.htoMcXv2i6.Name = "htoMcXv2i6";
            this.htoMcXv2i6.AfterSelect += new TreeViewEventHandler(this.treeViewPST_AfterSelect_1);
            this.htoMcXv2i6.AfterCheck += new TreeViewEventHandler(this.TreeView1_AfterSelect);
            this.kqhMZllL9g.ImageStream = (ImageListStreamer)resources.GetObject("kqhMZllL9g.ImageStream");
            this.kqhMZllL9g.TransparentColor = System.Drawing.Color.Transparent;
            this.lblCurFolder.Dock = DockStyle.Top;
            this.lblCurFolder.Text = "Source Files";
            this.splitContainer2.Dock = DockStyle.Fill;
            this.splitContainer2.Orientation = Orientation.Horizontal;
            this.splitContainer2.Size = new System.Drawing.Size(676, 620);
            this.splitContainer2.SplitterDistance = 250;
            this.splitContainer2.FixedPanel = FixedPanel.Panel1;
            this.splitContainer2.Panel1.Controls.Add(this.KroAIdmrvd);
            this.splitContainer2.Panel2.Controls.Add(this.VG2AwaBe2G);
            this.splitContainer2.Panel2.Controls.Add(this.kt4AukucDr);
            this.splitContainer2.Panel2.Controls.Add(this.panelPreview);
            this.KroAIdmrvd.Dock = DockStyle.Fill;
            this.KroAIdmrvd.FullRowSelect = true;
            this.KroAIdmrvd.GridLines = true;
            this.KroAIdmrvd.HideSelection = false;
            this.KroAIdmrvd.MultiSelect = false;
            this.KroAIdmrvd.View = View.Details;
            this.KroAIdmrvd.Name = "KroAIdmrvd";
            this.KroAIdmrvd.MouseClick += new MouseEventHandler(this.Message_lsitview_MouseClick);
            //
            // panelPreview: the headers of the selected message
            //
            this.panelPreview.Dock = DockStyle.Top;
            this.panelPreview.Height = 110;
            this.panelPreview.Controls.AddRange(new Control[] { this.labelFrom, this.owuMNPNWdS, this.labelSubject, this.fjhMSmQZd8, this.labelDate, this.EC4MWqwONj, this.labelTo, this.yCmM0CKFaY, this.labelCc, this.JkhM7hHPl1 });
            this.labelFrom.Text = "From :";
            this.labelFrom.SetBounds(4, 4, 60, 20);
            this.owuMNPNWdS.SetBounds(66, 4, 600, 20);
            this.labelSubject.Text = "Subject :";
            this.labelSubject.SetBounds(4, 24, 60, 20);
            this.fjhMSmQZd8.SetBounds(66, 24, 600, 20);
            this.labelDate.Text = "Date :";
            this.labelDate.SetBounds(4, 44, 60, 20);
            this.EC4MWqwONj.SetBounds(66, 44, 600, 20);
            this.labelTo.Text = "To :";
            this.labelTo.SetBounds(4, 64, 60, 20);
            this.yCmM0CKFaY.SetBounds(66, 64, 600, 20);
            this.labelCc.Text = "Cc :";
            this.labelCc.SetBounds(4, 84, 60, 20);
            this.JkhM7hHPl1.SetBounds(66, 84, 600, 20);
            this.kt4AukucDr.Dock = DockStyle.Top;
            this.kt4AukucDr.Height = 40;
            this.kt4AukucDr.View = View.List;
            this.kt4AukucDr.Name = "kt4AukucDr";
            this.VG2AwaBe2G.Dock = DockStyle.Fill;
            this.VG2AwaBe2G.Name = "VG2AwaBe2G";
            //
            // xSMMGKHE7C: shown while the messages of a file load
            //
            this.xSMMGKHE7C.Visible = false;
            this.xSMMGKHE7C.BorderStyle = BorderStyle.FixedSingle;
            this.xSMMGKHE7C.SetBounds(300, 160, 330, 80);
            this.xSMMGKHE7C.Controls.AddRange(new Control[] { this.y87MaK8nNm, this.guCM3Ct7NG, this.button13, this.xeDMP2EB9U });
            this.y87MaK8nNm.SetBounds(8, 8, 40, 40);
            this.y87MaK8nNm.StylePreset = LoadingCircle.StylePresets.MacOSX;
            this.y87MaK8nNm.Active = false;
            this.guCM3Ct7NG.SetBounds(56, 8, 260, 20);
            this.xeDMP2EB9U.SetBounds(56, 30, 170, 20);
            this.xeDMP2EB9U.Text = "Please wait...";
            this.xeDMP2EB9U.Visible = false;
            this.button13.Text = "Stop";
            this.button13.SetBounds(240, 44, 80, 26);
            this.button13.Click += new System.EventHandler(this.button13_Click);
            //
            // statusStrip1
            //
            this.statusStrip1.Items.AddRange(new ToolStripItem[] { this.pKbMveODdL, this.aT2MjRDnOu });
            this.pKbMveODdL.Spring = true;
            this.pKbMveODdL.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.aT2MjRDnOu.Size = new System.Drawing.Size(200, 16);
            //
            // Form1
            //
            this.ClientSize = new System.Drawing.Size(1100, 700);
            this.Controls.Add(this.panelConverter);
            this.Controls.Add(this.pf0AhDnnQI);
            this.Controls.Add(this.zDxAl3hahQ);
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
