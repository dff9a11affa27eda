using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using BrisaFen.Licensing;
using Microsoft.Exchange.WebServices.Data;
using Paravit;

namespace BrisaFen
{
    public partial class Form1 : Form
    {
        private Product pd;
        internal Lisense lc;
        private static string PdName;
        private string D4DRHC8Wa5;
        private string ProgVersion;
        private string tempPath;
        private string TempFolderPath;
        private string SourceOLMPath;
        private string DestinationStoreName;
        private List<clsFolderList> FolderList;
        private List<sourceFileList> sourceFileListData;
        private List<folder_tree_node> FolderTreeList;
        private string fsFolderLocation;
        private bool subFolder;
        private List<string> EMLFileList;
        private List<clsMessageHeader> DataList;
        private Mime mimedata;
        private IconListManager iconListManager;
        private sourceFileList selectedSourceFile;
        private string selectedNodePath;
        private bool stopLoading;
        private ExchangeService exchange_client;
        private List<string> MailBoxList;
        private string usertype;
        private string defaultusername;
        private bool connecting_thread;

        public Form1()
        {
            Load += delegate { Splasher.Close(); };
            InitializeComponent();
            pd = new Product();
            pd.pd_title = PdName;
            pd.pd_version = "2.0";
            pd.pd_buyurl = "https://www.example.com/mbox-converter/buy";
            pd.pd_helpurl = "https://www.example.com/mbox-converter/help";
            pd.pd_support_url = "https://www.example.com/mbox-converter/support";
            pd.pd_about_url = "https://www.example.com/mbox-converter";
            lc = new Lisense();
            sourceFileListData = new List<sourceFileList>();
            FolderList = new List<clsFolderList>();
            FolderTreeList = new List<folder_tree_node>();
            EMLFileList = new List<string>();
            DataList = new List<clsMessageHeader>();
            MailBoxList = new List<string>();
            tempPath = Path.Combine(Path.GetTempPath(), "BrisaFen") + Path.DirectorySeparatorChar;
            Directory.CreateDirectory(tempPath);
            AssignTreeImageList();
            AX_Init();
            zv6NHhYV6o();
        }

        /// <summary>
        /// Licence check: a serial number that Registration has put into lc in this run is confirmed by the licence server; without that the program runs as the trial.
        /// </summary>
        private void zv6NHhYV6o()
        {
            string plan;
            string reason;
            if (!string.IsNullOrEmpty(lc.serial_no) && LicenseServer.Confirm(pd.pd_title, lc.email_id, lc.serial_no, out plan, out reason))
            {
                lc.Plan = plan;
                ProgVersion = plan;
                D4DRHC8Wa5 = plan;
            }
            else
            {
                ProgVersion = Strings.StrDecrypt(33040);
                D4DRHC8Wa5 = ProgVersion;
            }
            UpdateTitle();
        }

        private void DefineFormat()
        {
            string[,] columns = { { "no", "No.", "50" }, { "From", "From", "200" }, { "Subject", "Subject", "260" }, { "Date", "Date", "140" }, { "Att", "Attachment", "70" }, { "szTo", "To", "200" }, { "szCc", "Cc", "160" } };
            for (int i = 0; i < columns.GetLength(0); i++)
            {
                OLVColumn column = new OLVColumn();
                column.AspectName = columns[i, 0];
                column.Text = columns[i, 1];
                column.Width = int.Parse(columns[i, 2]);
                fastObjectListView1.AllColumns.Add(column);
                fastObjectListView1.Columns.Add(column);
            }
        }

        private void LoadFolder()
        {
            LoadFolderTree();
        }

        private void ButtonOps()
        {
            MethodInvoker enable = delegate
            {
                bool loaded = sourceFileListData != null && sourceFileListData.Count > 0;
                saveToolStripMenuItem.Enabled = loaded;
                toolpstToexhangeStripMenuItem.Enabled = loaded;
                toolStripMenuItem2.Enabled = loaded;
                buttonSave.Enabled = loaded;
                buttonConvert.Enabled = loaded;
            };
            if (InvokeRequired)
            {
                Invoke(enable);
            }
            else
            {
                enable();
            }
        }

        /// <summary>
        /// Shows the page of that name; only the converter has a page here.
        /// </summary>
        private void ShowPage(string page)
        {
            panelConverter.Visible = page == CommonLabel.menu_home;
        }

        /// <summary>
        /// The mail library's licence text kept as a resource of that name; none ships.
        /// </summary>
        private string HdkNdIAYgi(string name)
        {
            using (Stream stream = GetType().Assembly.GetManifestResourceStream(name))
            {
                return stream == null ? "" : new StreamReader(stream).ReadToEnd();
            }
        }

        [DllImport("kernel32", CharSet = CharSet.Ansi, SetLastError = true)]
        private static extern IntPtr LoadLibrary(string lpFileName);

        [DllImport("kernel32", CharSet = CharSet.Ansi, SetLastError = true)]
        private static extern IntPtr GetProcAddress(IntPtr hModule, string procName);
    }
}
