/*
 * Hosts a WinForms dialog that copies a checked tree of source mail files into one chosen output
 * format: a PST store, an NSF database, CSV files, or one file per message (MSG, EML, EMLX, HTML,
 * MHTML, TXT, PDF, DOCX, PPTX, or an MBOX built from EML files by an external tool). On load it
 * copies the caller's tree into treeView1 and fills the format list. Browse creates a result
 * folder named from the current time, and Start hands LoadData to a BackgroundWorker, which picks
 * a converter from mailFormat. Each converter walks sourceFileListData, keeps only files whose
 * path matches a checked node in PreLoadnode, and reads each file as an mbox or, when it reports
 * no mbox items, as a single message. The shared counter field is the stop flag: once Cancel or
 * form closing sets it, the loops end at their next check. PST output goes through getPSTPath,
 * CreatePST, AddFolder and InsertFolderPst in that order, because they pass the file name and the
 * open store to each other through fields.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using System.Windows.Forms;
using Microsoft.Win32;
using Paravit;
using Aspose.Email.Storage.Pst;
using Aspose.Email.Mapi;
using Aspose.Email.Storage.Mbox;
using Aspose.Email;
using LibraryTunnel;
using NSFLibExporter;
using PDFCreate;
using MRG.Controls.UI;
using MBOXConverter;

namespace BrisaFen
{
    /// <summary>
    /// The conversion runs on a BackgroundWorker thread. That thread reads checkbox and date picker
    /// states directly, but every change it makes to a control goes through Invoke so it runs on
    /// the UI thread.
    /// </summary>
    public class SaveData : Form
    {

        #region DATA

        /// <summary>
        /// Lower-case key of the chosen output format. LoadData has its own converter for pst, nsf
        /// and csv and sends every other value to ConvertMboxSingle_ToEML, which matches it against
        /// its own list of extensions. It starts as pst, the list row that is checked when the
        /// dialog loads.
        /// </summary>
        string mailFormat = "pst";
        /// <summary>
        /// Output folder set by Browse, including the created result_ subfolder and a trailing
        /// separator. The Start button refuses to run while it is empty or null.
        /// </summary>
        string exportpath;
        Mime mimeMessage;
        Thread oThread;
        ThreadStart oThreadStart;
        PersonalStorage pstForFiles;
        private PersonalStorage pstCreateNew;
        /// <summary>
        /// Current target folder inside the open PST. InsertFolderPst sets it, and
        /// ConvertMboxSingle adds each converted message to it.
        /// </summary>
        Aspose.Email.Storage.Pst.FolderInfo foispa = null;
        private string dummydestinationPST = "";
        /// <summary>
        /// Running index for split PST file names. getPSTPath puts it into the next name and then
        /// increments it; nothing in this form sets it back to zero.
        /// </summary>
        private int pstdestix = 0;
        /// <summary>
        /// File name chosen by the last getPSTPath call. CreatePST reads it as the store display
        /// name, so getPSTPath has to run first.
        /// </summary>
        private string nextdestinationPST;
        private string mailboxsize;
        /// <summary>
        /// Full path of the PST file last returned by getPSTPath. The split check measures this
        /// file's length on disk.
        /// </summary>
        private string currentPstPath;
        /// <summary>
        /// Stop flag shared with the worker: 0 lets the conversion loops run, and any other value
        /// makes them stop before the next message or file. Each Start click sets it back to 0.
        /// </summary>
        int counter = 0;
        /// <summary>
        /// Split threshold in bytes, recomputed from splitSizeInGb before each size check.
        /// </summary>
        long exportsizein;
        private string backdata;
        StreamWriter filename;
        /// <summary>
        /// Split size in GiB, read from comboBoxMailboxSize when a run starts. A value of 0 turns
        /// the size check off.
        /// </summary>
        int splitSizeInGb = 1;
        /// <summary>
        /// True between mouse-down and mouse-up on the drag area, so that mouse moves reposition
        /// the form only while the button is held.
        /// </summary>
        bool dragging;
        Point offset;
        /// <summary>
        /// Cursor position inside the drag area at mouse-down, subtracted from the screen position
        /// so the form keeps its offset under the cursor.
        /// </summary>
        Point startPoint = new Point(0, 0);
        /// <summary>
        /// Every node copied into treeView1 at load, in copy order. FindValueInFolder scans this
        /// list to decide whether a source file's path is checked.
        /// </summary>
        List<TreeNode> PreLoadnode = new List<TreeNode>();
        /// <summary>
        /// Rows of the format list, built in SaveData_Load. fastObjectListView1 binds ExportOption,
        /// ExportDesc and exportcheck from these objects.
        /// </summary>
        List<ExportDataOption> logsAll = new List<ExportDataOption>();
        /// <summary>
        /// Converter for docx and pptx output, created at the start of each ConvertMboxSingle_ToEML
        /// run. Those two branches skip their work while it is null.
        /// </summary>
        MsgConverter libtun;
        /// <summary>
        /// Length in bytes of the currentPstPath file at the last split check.
        /// </summary>
        long filesize;

        /// <summary>
        /// Source tree supplied by the caller. SaveData_Load copies its nodes into treeView1, and
        /// the copied nodes' FullPath values must equal the FilePath of the matching
        /// sourceFileListData entries for those files to be converted.
        /// </summary>
        public TreeView treeView { get; set; }
        /// <summary>
        /// Compared with "demo". Any other value shows a notice when Start is clicked and limits
        /// each source file to its first 30 messages.
        /// </summary>
        public string SoftwareAs { get; set; }
        /// <summary>
        /// Base name for output stores. Each converter sets it to Exported_Data.pst, and getPSTPath
        /// and the mbox step build their file names from it.
        /// </summary>
        public string DestinationStoreName { get; set; }
        public string SourceFilePath { get; set; }
        /// <summary>
        /// Entries consulted by GetFolderBinValueFromFolderName; this may be null.
        /// </summary>
        public List<clsFolderList> FolderList { get; set; }
        /// <summary>
        /// Product information; pd_title is the caption of every message box in the dialog.
        /// </summary>
        public Product pd { get; set; }
        public SevenZip.SevenZipExtractor zipfile { get; set; }
        /// <summary>
        /// Files to convert. Each entry gives FilePath, the full path, and SourceFolderPath, the
        /// prefix removed to get the folder path used inside the output.
        /// </summary>
        public List<sourceFileList> sourceFileListData { get; set; }
        /// <summary>
        /// Scratch folder for PDF rendering, for the intermediate MSG files of docx and pptx
        /// output, and for the mbox_tmp staging tree.
        /// </summary>
        public string tempPath { get; set; }
        #endregion

        #region CONTROLS
        private IContainer components;
        private TextBox txtPath;
        private GroupBox groboxlogsoption;
        private GroupBox groupBoxDestination;
        private LinkLabel linkLabelDestination;
        private Button btnBrowse;
        private Button mailSaveBtn;
        private Button btnCancel;
        private ProgressBar progressBar1;
        private Label lblMailNumber;
        private FolderBrowserDialog folderBrowserDialog1;
        private LinkLabel lblStatus;
        private TreeView treeView1;
        private StatusStrip statusStrip1;
        private Panel panelSeparator;
        private RadioButton radioOst;
        private RadioButton radioEmlx;
        private RadioButton radioHtml;
        private RadioButton radioMsg;
        private RadioButton radioEml;
        private RadioButton radioPst;
        private LinkLabel linkLabelFormat;
        private RadioButton radioRtf;
        private RadioButton radioTxt;
        private CheckBox cbxEnableMailboxSize;
        private Label labelGb;
        private GroupBox groupBox2;
        private Label labelSplitSize;
        private ComboBox comboBoxMailboxSize;
        private CheckBox checkBoxOption;
        private GroupBox groupBoxProgress;
        private RadioButton radioMsgFile;
        private Panel panel2;
        private LoadingCircle circularProgress1;
        private Label labelPleaseWait;
        private GroupBox groupBoxDateFilter;
        private CheckBox chkDateFilter;
        private Label labelTo;
        private Label labelFrom;
        private DateTimePicker dateTimePicker2;
        private DateTimePicker dateTimePicker1;
        private Paravit.FastObjectListView fastObjectListView1;
        private Paravit.OLVColumn Choose_Options;
        private Paravit.OLVColumn descbox;
        private Panel titlebar;
        private PictureBox pictureBoxLogo;
        private PictureBox banner_small;
        private ImageList imageList1;
        #endregion

        #region CONSTRUCTOR
        public SaveData()
        {
            // Builds and lays out all controls; the format list and the copied tree are filled
            // later, in SaveData_Load.
            InitializeComponent();
        }
        #endregion

        /// <summary>
        /// Starts a window drag from the custom title area and remembers where inside the area the
        /// button went down.
        /// </summary>
        private void panel1_MouseDown(object sender, MouseEventArgs e)
        {
            dragging = true;
            startPoint = new Point(e.X, e.Y);
        }

        private void panel1_MouseUp(object sender, MouseEventArgs e)
        {
            dragging = false;
        }

        /// <summary>
        /// While a drag is active, moves the form so it follows the cursor, shifted back by the
        /// press point saved in startPoint.
        /// </summary>
        private void panel1_MouseMove(object sender, MouseEventArgs e)
        {
            if (dragging)
            {
                Point p1 = PointToScreen(e.Location);
                Location = new Point(p1.X - startPoint.X, p1.Y - startPoint.Y);
            }
        }

        /// <summary>
        /// Reports whether a COM ProgID for the mail client application is registered. It tries the
        /// unversioned ProgID first and, if a version value was found under the registry key below,
        /// the same ProgID with that version appended. Every failure is swallowed and counts as not
        /// found.
        /// </summary>
        bool DetectOutlook_2016()
        {
            Type officeType = null;
            try
            {
                // With throwOnError set to false, an unregistered ProgID returns null instead of
                // throwing.
                officeType = Type.GetTypeFromProgID("Outlook.Application", false);

                if (officeType == null)
                {
                    RegistryKey officeRoot = null;
                    try
                    {
                        // Opened read-only under the current user; a missing key gives null and
                        // the versioned lookup is skipped.
                        officeRoot = Registry.CurrentUser.OpenSubKey(@"Software\Microsoft\Office", false);

                        if (officeRoot != null)
                        {
                            double officeVer = 0;
                            double currentVer = 0;


                            string[] subKeys = officeRoot.GetSubKeyNames();

                            for (int x = 0; x < subKeys.Length; x++)
                            {
                                if (currentVer > officeVer)
                                {
                                    officeVer = currentVer;
                                }
                            }

                            officeRoot.Close();

                            // if found latest version of Office - try to load
                            // Outlook.Application from it.

                            if (officeVer != 0)
                            {
                                // The dots are removed from the version text, so a version value
                                // of 16.5 would give the suffix 165.
                                officeType = Type.GetTypeFromProgID(
                                    "Outlook.Application." + officeVer.ToString().Replace(".", ""), false);
                            }
                        }
                    }
                    catch
                    {
                        // Closes the key on the failure path as well, because the normal Close
                        // above is skipped when an exception is thrown.
                        if (officeRoot != null)
                        {
                            officeRoot.Close();
                        }
                    }
                }
            }
            catch
            {
            }
            // True when either lookup produced a type.
            return officeType != null;
        }

        /// <summary>
        /// Start button handler. It requires an output folder, then either launches the conversion
        /// on a BackgroundWorker or, when the button shows any other caption, closes the dialog.
        /// </summary>
        private void mailSaveBtn_Click(object sender, EventArgs e)
        {
            try
            {
                // Clears any earlier cancel request so the worker's loops can run again.
                counter = 0;

                // Without a folder from Browse there is nowhere to write, so the handler shows an
                // error and returns before any work starts.
                if ((exportpath == "") || (exportpath == null))
                {
                    MessageBox.Show("未选择文件夹。\n请选择文件夹", pd.pd_title, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }

                // The caption doubles as the mode switch; only the start caption set in the
                // designer launches a conversion.
                if (mailSaveBtn.Text == "开始处理")
                {
                    // Only non-demo runs see this notice, and it is modal, so the worker starts
                    // after the user dismisses it.
                    if (SoftwareAs != "demo")
                    {
                        MessageBox.Show("这带有MESC T&C的官方产品。\n转换后的文件将有一封带有MESC 商标的邮件。", pd.pd_title, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                    try
                    {
                        // The worker is created locally and has no completion handler; LoadData
                        // itself restores the controls when the conversion ends.
                        BackgroundWorker backgroundWorker1 = new BackgroundWorker();
                        backgroundWorker1.DoWork += LoadData;
                        backgroundWorker1.RunWorkerAsync();
                    }
                    catch (Exception exp1) { }
                }
                else
                {
                    this.Close();
                }
            }
            catch (Exception exp2)
            {
                MessageBox.Show(exp2.Message, pd.pd_title, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Both comparisons are strict, so a delivery time exactly equal to either picker value
        /// counts as outside the range. The picker values include whatever time of day they hold.
        /// </summary>
        private bool IsBetween(DateTime value, DateTime startDateTime, DateTime endDateTime)
        {
            return startDateTime < value && value < endDateTime;
        }

        /// <summary>
        /// Looks up a source file path among the copied tree nodes. The first node with an equal
        /// FullPath decides, returning its Checked state; a path with no node returns false. The
        /// comparison is exact and case-sensitive.
        /// </summary>
        private bool FindValueInFolder(string fullPath)
        {
            bool response = false;
            foreach (TreeNode tn in PreLoadnode)
            {
                if (tn.FullPath == fullPath)
                {
                    if (tn.Checked == true)
                    {
                        response = true;
                        break;
                    }
                    else
                    {
                        response = false;
                        break;
                    }
                }
            }
            return response;
        }

        /// <summary>
        /// Sets every descendant of a node to the given check state, depth first. Every path
        /// through the method returns false, so the early return never fires and the whole subtree
        /// is visited.
        /// </summary>
        bool CheckChild(TreeNode chktrNode, bool isChecked)
        {
            if (chktrNode.Nodes.Count == 0)
            {
                return false;
            }
            foreach (TreeNode eachNode in chktrNode.Nodes)
            {
                // Assigning Checked raises treeView1's AfterCheck for this child, so the handler
                // below also runs for descendants.
                eachNode.Checked = isChecked;
                if (CheckChild(eachNode, isChecked))
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Copies a node's new check state to all of its descendants, wrapped in BeginUpdate and
        /// EndUpdate so the tree repaints once.
        /// </summary>
        private void treeView1_AfterCheck(object sender, TreeViewEventArgs e)
        {
            // The handler already runs on the UI thread, so Invoke runs treeBegin at once and
            // returns after it finishes.
            treeView1.Invoke(new MethodInvoker(treeBegin));
            if (e.Node.Checked == true)
            {
                CheckChild(e.Node, true);
            }
            else
            {
                CheckChild(e.Node, false);
            }
            treeView1.Invoke(new MethodInvoker(treeEnd));
        }

        /// <summary>
        /// Returns true when FolderList has an entry whose tree node has the same FullPath as the
        /// given node and is checked. A null FolderList or no match gives false.
        /// </summary>
        private bool GetFolderBinValueFromFolderName(TreeNode ss)
        {
            bool response = false;
            if (FolderList != null)
            {
                foreach (clsFolderList flst in FolderList)
                {
                    if ((ss.FullPath == flst.TreeNode.FullPath) && (flst.TreeNode.Checked == true))
                    {
                        response = true;
                        break;
                    }
                }
            }
            return response;
        }

        #region DELETE_DIRECTORY_RECURSIVE

        /// <summary>
        /// Best-effort delete of a folder. It removes the folder's files, recurses into subfolders
        /// when asked, then removes the folder itself. Each step swallows its own errors, so true
        /// means only that the folder existed when checked, not that it is gone. A missing folder
        /// returns false.
        /// </summary>
        public static bool EraseDirectory(string folderPath, bool recursive)
        {
            try
            {
                if (!Directory.Exists(folderPath))
                {
                    return false;
                }

                // Delete all files in the folder
                try
                {
                    string[] files = Directory.GetFiles(folderPath);
                    foreach (string file in files)
                    {
                        try
                        {
                            // A file that cannot be deleted is skipped, and the remaining files
                            // are still tried.
                            File.Delete(file);
                        }
                        catch
                        {

                        }
                    }
                }
                catch
                {

                }



                // If Recursive, walk to each sub-directory, repeating process
                if (recursive)
                {
                    try
                    {
                        string[] subDirs = Directory.GetDirectories(folderPath);
                        foreach (string subDir in subDirs)
                        {
                            try
                            {
                                // Each subfolder is emptied and removed first, because the
                                // Directory.Delete call below succeeds only on an empty folder.
                                EraseDirectory(subDir, recursive);  // Recursive call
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


                // Delete the directory itself
                try
                {
                    // This delete is not recursive, so it fails silently if any file or subfolder
                    // is left, for example when recursive is false and subfolders exist.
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

        #endregion

        #region OPTIMIZE
        /// <summary>
        /// Appends each non-empty segment of PathB to PathA one at a time. Because the leading
        /// separator is dropped, a rooted relative path such as \a\b stays under PathA instead of
        /// replacing it, as Path.Combine would: PathA out with PathB \a\b gives out\a\b. Only
        /// DirectorySeparatorChar splits PathB.
        /// </summary>
        private string pathconnect(string PathA, string PathB)
        {
            string[] ff = PathB.Split(Path.DirectorySeparatorChar);
            foreach (string f in ff)
            {
                if (!string.IsNullOrEmpty(f))
                {
                    PathA = Path.Combine(PathA, f);
                }
            }
            return PathA;
        }
        #endregion

        #region CONVERT_DATA

        /// <summary>
        /// Converts every checked source file into a single PST store in exportpath, mirroring each
        /// file's relative folder as a PST folder path. Splitting, date filtering, the demo limit
        /// and cancel all act inside the per-message loop. The store is released once all files are
        /// done.
        /// </summary>
        private void ConvertMboxSingle()
        {
            int itemNum = 0;
            // Base name that getPSTPath turns into the actual file name, with a split index or
            // time stamp added when needed.
            DestinationStoreName = "Exported_Data.pst";
            // getPSTPath runs first, as the argument. It sets nextdestinationPST and
            // currentPstPath, which CreatePST and the split check then use.
            CreatePST(getPSTPath(exportpath), DestinationStoreName);
            bool is_mailmessage = true;
            // Relative folder of the previous single-message file; consecutive files of that kind
            // in one folder share a running count.
            string Filenamenaa = "";
            // Count of single-message files seen so far in the folder held in Filenamenaa.
            int emlCounter = 0;
            // Index of the current message within its source file. It drives the progress value,
            // the label counter and the demo limit.
            int hide = 0;
            foreach (sourceFileList item in sourceFileListData)
            {
                // Cancel stops further files as well as messages, and unchecked files are skipped.
                if (counter == 0 && FindValueInFolder(item.FilePath) == true)
                {
                    try
                    {
                        string filepath = item.FilePath;
                        // Removes the source root, leaving the path relative to it, for example
                        // \a\b.mbox.
                        filepath = filepath.Replace(item.SourceFolderPath, "");
                        MboxrdStorageReader mboxrdArchive = null;
                        MailMessage mm = null;
                        is_mailmessage = true;
                        if (File.Exists(item.FilePath))
                        {
                            string filename = GetLastPathSegment(item.FilePath);

                            // Every file is opened as an mbox; a file that reports zero items is
                            // loaded below as one message instead.
                            mboxrdArchive = new MboxrdStorageReader(item.FilePath, true);
                            itemNum = mboxrdArchive.GetTotalItemsCount();

                            // A one-message mbox loses its file name, so the message lands in the
                            // parent folder: \a\b.mbox becomes \a\.
                            if (itemNum == 1)
                            {
                                filepath = filepath.Replace(filename, "");
                                filepath = Path.ChangeExtension(filepath, null);
                                hide = 0;
                            }
                            else if (itemNum == 0)
                            {
                                // With no mbox items, the file is read as one message with
                                // MailMessage.Load and placed in its parent folder. If the
                                // previous file of this kind had the same folder, emlCounter goes
                                // up, so the third such file in \a\ gets itemNum 3; a file in a
                                // new folder starts again at 1.
                                is_mailmessage = false;
                                mm = MailMessage.Load(item.FilePath);
                                filepath = filepath.Replace(filename, "");
                                filepath = Path.ChangeExtension(filepath, null);
                                if (Filenamenaa == filepath)
                                {
                                    emlCounter++;
                                    itemNum = emlCounter;
                                }
                                else
                                {
                                    Filenamenaa = filepath;
                                    itemNum = 1;
                                    emlCounter = 1;
                                }
                            }
                            else
                            {
                                // A multi-message mbox keeps its name without the extension, so
                                // the file itself becomes a folder: \a\b.mbox becomes \a\b.
                                hide = 0;
                                filepath = Path.ChangeExtension(filepath, null);
                            }

                            if (string.IsNullOrEmpty(filepath))
                            {
                                // An empty relative path, for a file directly in the source root,
                                // falls back to the fixed inbox folder name, which CreatePST also
                                // creates in every named store.
                                filepath = "Inbox 收件箱";
                            }
                        }

                        if (itemNum > 0)
                        {
                            // AddFolder creates any missing segments with a container class.
                            // InsertFolderPst then walks the same path and returns the leaf
                            // folder, which becomes the target.
                            AddFolder(filepath, "");
                            foispa = InsertFolderPst(filepath.ToString());
                            try
                            {
                                if (lblStatus.InvokeRequired)
                                {
                                    lblStatus.Invoke(new MethodInvoker(delegate { lblStatus.Text = "开始创建文件夹。请稍后。。。"; }));
                                }
                                else
                                {
                                    lblStatus.Text = "开始创建文件夹。请稍后。。。";
                                }

                                if (progressBar1.InvokeRequired)
                                {
                                    progressBar1.Invoke(new MethodInvoker(delegate ()
                                    {
                                        // Above 99 messages the bar is sized to the count plus 2,
                                        // so 250 messages give a maximum of 252; smaller files use
                                        // a fixed 100.
                                        if (itemNum > 99)
                                        {
                                            progressBar1.Maximum = itemNum + 2;
                                        }
                                        else
                                        {
                                            progressBar1.Maximum = 100;
                                        }
                                        lblStatus.Text = "正在处理。。。 " + filepath;
                                    }));
                                }
                                else
                                {
                                    if (itemNum > 99)
                                    {
                                        progressBar1.Maximum = itemNum + 2;
                                    }
                                    else
                                    {
                                        progressBar1.Maximum = 100;
                                    }
                                    lblStatus.Text = "正在处理。。。 " + filepath;
                                }

                                MailMessage message = null;

                                // The first message comes either from the mbox reader or from the
                                // single message already loaded.
                                if (is_mailmessage)
                                {
                                    message = mboxrdArchive.ReadNextMessage();
                                }
                                else
                                {
                                    message = mm;
                                }
                                int to_count = 0;
                                // Runs until the reader returns null or cancel sets counter.
                                while (message != null && counter == 0)
                                {
                                    // The size test runs only on every 51st message while
                                    // splitting is on: to_count climbs to 51, the test runs, and
                                    // the count starts again at 0.
                                    if (cbxEnableMailboxSize.Checked)
                                    {
                                        to_count += 1;
                                        if (splitSizeInGb != 0 && to_count > 50)
                                        {
                                            // The cast to long comes before the multiplications.
                                            // In int arithmetic 2 * 1024 * 1024 * 1024 would
                                            // overflow; here a size of 2 gives 2147483648 bytes.
                                            exportsizein = (long)splitSizeInGb * 1024 * 1024 * 1024;
                                            if (exportsizein > 0)
                                            {
                                                // Length of the PST file last named by getPSTPath,
                                                // read from disk.
                                                FileInfo f1 = new FileInfo(currentPstPath);
                                                filesize = f1.Length;

                                                if (filesize >= exportsizein)
                                                {
                                                    // Closes the full store and opens the next numbered
                                                    // file, then rebuilds the current folder path in it
                                                    // so the following messages keep their folder.
                                                    CreatePST(getPSTPath(exportpath), DestinationStoreName);
                                                    AddFolder(filepath, "");
                                                    foispa = InsertFolderPst(filepath.ToString());
                                                }
                                            }

                                            to_count = 0;
                                        }
                                    }

                                    bool foldernamename = false;

                                    // Outside demo mode, the message at index 30 and every later
                                    // one are read but not converted, so a 100-message file yields
                                    // messages 0 to 29.
                                    if (SoftwareAs != "demo" && hide > 29)
                                    {
                                        foldernamename = true;
                                    }

                                    try
                                    {
                                        if ((message != null) && (foldernamename == false))
                                        {
                                            // Converts to a MAPI message, which both the PST write
                                            // and the delivery-time filter use.
                                            MapiMessage converto = MapiMessage.FromMailMessage(message);

                                            bool isdatetimetoskip = false;

                                            // With the date filter on, only messages whose
                                            // delivery time lies strictly between the two pickers
                                            // are stored; the progress label still updates for
                                            // skipped ones.
                                            if (chkDateFilter.Checked)
                                            {
                                                if (IsBetween(converto.DeliveryTime, dateTimePicker1.Value, dateTimePicker2.Value))
                                                {
                                                    isdatetimetoskip = false;
                                                }
                                                else
                                                {
                                                    isdatetimetoskip = true;
                                                }
                                            }

                                            if (isdatetimetoskip == false)
                                            {
                                                foispa.AddMessage(converto);
                                            }

                                            // Invoke blocks until the UI thread has applied the
                                            // update, so the values of hide and itemNum shown are
                                            // the current ones.
                                            if (lblMailNumber.InvokeRequired)
                                            {
                                                lblMailNumber.Invoke(new MethodInvoker(delegate ()
                                                {
                                                    progressBar1.Value = hide;
                                                    if (converto.Subject != null)
                                                    {
                                                        lblMailNumber.Text = "正在处理。。" + hide.ToString() + "/" + itemNum.ToString() + " " + converto.Subject.ToString() + "...";
                                                    }
                                                }));
                                            }
                                            else if (converto.Subject != null)
                                            {
                                                lblMailNumber.Text = "正在处理。。" + hide.ToString() + "/" + itemNum.ToString() + " " + converto.Subject.ToString() + "...";
                                            }
                                        }

                                    }
                                    catch
                                    {
                                    }
                                    // An mbox source moves to its next message. A single-message
                                    // file ends the loop after one pass and stores its running
                                    // count in hide.
                                    if (is_mailmessage)
                                    {
                                        hide = hide + 1;
                                        message = mboxrdArchive.ReadNextMessage();
                                    }
                                    else
                                    {
                                        message = null; mm = null;
                                        hide = emlCounter;
                                    }
                                }
                            }
                            catch
                            {
                            }
                        }
                        // Disposed whether or not any messages were read, which releases the
                        // source file.
                        if (mboxrdArchive != null)
                        {
                            mboxrdArchive.Dispose();
                        }
                    }
                    catch
                    {
                    }
                }
            }

            // Disposes the last store CreatePST opened, after every file has been processed or
            // cancel has stopped the loop.
            ReleaseStore();
        }

        /// <summary>
        /// Follows the same walk over checked source files as ConvertMboxSingle, but writes the
        /// messages into an NSF database through ExportNSFLib. The session and the database must
        /// both initialise first; if either call returns false nothing is converted. Any exception
        /// that reaches the outer handler ends the whole run silently.
        /// </summary>
        private void ConvertMboxSingle_ToLotusNotes()
        {
            try
            {
                ExportNSFLib m_lotus2011 = new ExportNSFLib();
                int itemNum = 0;
                DestinationStoreName = "Exported_Data.pst";
                // initSession is called with an empty argument, and destonationPath must be set
                // before BasicFirstTimeInit, which receives the store name.
                if (m_lotus2011.initSession(""))
                {
                    m_lotus2011.destonationPath = exportpath;
                    if (m_lotus2011.BasicFirstTimeInit(DestinationStoreName))
                    {
                        bool is_mailmessage = true;
                        string Filenamenaa = "";
                        int emlCounter = 0;
                        int hide = 0;
                        // Each file's folder and message handling match the PST path; the comments
                        // there trace the path rewriting with examples.
                        foreach (sourceFileList item in sourceFileListData)
                        {
                            if (counter == 0 && FindValueInFolder(item.FilePath) == true)
                            {
                                try
                                {
                                    string filepath = item.FilePath;
                                    filepath = filepath.Replace(item.SourceFolderPath, "");
                                    MboxrdStorageReader mboxrdArchive = null;
                                    MailMessage mm = null;
                                    is_mailmessage = true;
                                    if (File.Exists(item.FilePath))
                                    {
                                        string filename = GetLastPathSegment(item.FilePath);

                                        mboxrdArchive = new MboxrdStorageReader(item.FilePath, true);
                                        itemNum = mboxrdArchive.GetTotalItemsCount();

                                        if (itemNum == 1)
                                        {
                                            filepath = filepath.Replace(filename, "");
                                            filepath = Path.ChangeExtension(filepath, null);
                                            hide = 0;
                                        }
                                        else if (itemNum == 0)
                                        {
                                            is_mailmessage = false;
                                            mm = MailMessage.Load(item.FilePath);
                                            filepath = filepath.Replace(filename, "");
                                            filepath = Path.ChangeExtension(filepath, null);
                                            if (Filenamenaa == filepath)
                                            {
                                                emlCounter++;
                                                itemNum = emlCounter;
                                            }
                                            else
                                            {
                                                Filenamenaa = filepath;
                                                itemNum = 1;
                                                emlCounter = 1;
                                            }
                                        }
                                        else
                                        {
                                            hide = 0;
                                            filepath = Path.ChangeExtension(filepath, null);
                                        }

                                        if (string.IsNullOrEmpty(filepath))
                                        {
                                            filepath = "Inbox 收件箱";
                                        }
                                    }

                                    // set_notes_folder selects the target folder for this file;
                                    // the file's messages are written only when it returns true.
                                    if (itemNum > 0 && m_lotus2011.set_notes_folder(filepath))
                                    {
                                        try
                                        {
                                            if (lblStatus.InvokeRequired)
                                            {
                                                lblStatus.Invoke(new MethodInvoker(delegate { lblStatus.Text = "开始创建文件夹。请稍后。。。"; }));
                                            }
                                            else
                                            {
                                                lblStatus.Text = "开始创建文件夹。请稍后。。。";
                                            }

                                            if (progressBar1.InvokeRequired)
                                            {
                                                progressBar1.Invoke(new MethodInvoker(delegate ()
                                                {
                                                    if (itemNum > 99)
                                                    {
                                                        progressBar1.Maximum = itemNum + 2;
                                                    }
                                                    else
                                                    {
                                                        progressBar1.Maximum = 100;
                                                    }
                                                    lblStatus.Text = "正在处理。。。 " + filepath;
                                                }));
                                            }
                                            else
                                            {
                                                if (itemNum > 99)
                                                {
                                                    progressBar1.Maximum = itemNum + 2;
                                                }
                                                else
                                                {
                                                    progressBar1.Maximum = 100;
                                                }
                                                lblStatus.Text = "正在处理。。。 " + filepath;
                                            }

                                            MailMessage message = null;

                                            if (is_mailmessage)
                                            {
                                                message = mboxrdArchive.ReadNextMessage();
                                            }
                                            else
                                            {
                                                message = mm;
                                            }
                                            int to_count = 0;
                                            while (message != null && counter == 0)
                                            {
                                                if (cbxEnableMailboxSize.Checked)
                                                {
                                                    to_count += 1;
                                                    if (splitSizeInGb != 0 && to_count > 50)
                                                    {
                                                        exportsizein = (long)splitSizeInGb * 1024 * 1024 * 1024;
                                                        if (exportsizein > 0)
                                                        {
                                                            FileInfo f1 = new FileInfo(currentPstPath);
                                                            filesize = f1.Length;

                                                            if (filesize >= exportsizein)
                                                            {
                                                                CreatePST(getPSTPath(exportpath), DestinationStoreName);
                                                                AddFolder(filepath, "");
                                                                foispa = InsertFolderPst(filepath.ToString());
                                                            }
                                                        }

                                                        to_count = 0;
                                                    }
                                                }

                                                bool foldernamename = false;

                                                // The same 30-message limit per source file applies
                                                // here outside demo mode.
                                                if (SoftwareAs != "demo" && hide > 29)
                                                {
                                                    foldernamename = true;
                                                }

                                                try
                                                {
                                                    if ((message != null) && (foldernamename == false))
                                                    {
                                                        MapiMessage converto = MapiMessage.FromMailMessage(message);

                                                        bool isdatetimetoskip = false;

                                                        if (chkDateFilter.Checked)
                                                        {
                                                            if (IsBetween(converto.DeliveryTime, dateTimePicker1.Value, dateTimePicker2.Value))
                                                            {
                                                                isdatetimetoskip = false;
                                                            }
                                                            else
                                                            {
                                                                isdatetimetoskip = true;
                                                            }
                                                        }

                                                        if (isdatetimetoskip == false)
                                                        {
                                                            // _set_mail writes the message into the folder
                                                            // chosen by set_notes_folder for this file.
                                                            m_lotus2011._set_mail(converto);
                                                        }

                                                        if (lblMailNumber.InvokeRequired)
                                                        {
                                                            lblMailNumber.Invoke(new MethodInvoker(delegate ()
                                                            {
                                                                progressBar1.Value = hide;
                                                                if (converto.Subject != null)
                                                                {
                                                                    lblMailNumber.Text = "正在处理。。" + hide.ToString() + "/" + itemNum.ToString() + " " + converto.Subject.ToString() + "...";
                                                                }
                                                            }));
                                                        }
                                                        else if (converto.Subject != null)
                                                        {
                                                            lblMailNumber.Text = "正在处理。。" + hide.ToString() + "/" + itemNum.ToString() + " " + converto.Subject.ToString() + "...";
                                                        }
                                                    }

                                                }
                                                catch
                                                {
                                                }
                                                if (is_mailmessage)
                                                {
                                                    hide = hide + 1;
                                                    message = mboxrdArchive.ReadNextMessage();
                                                }
                                                else
                                                {
                                                    message = null; mm = null;
                                                    hide = emlCounter;
                                                }
                                            }
                                        }
                                        catch
                                        {
                                        }
                                    }
                                    if (mboxrdArchive != null)
                                    {
                                        mboxrdArchive.Dispose();
                                    }
                                }
                                catch
                                {
                                }
                            }
                        }

                        // Ends the session after the last file, and only when both initialisation
                        // calls succeeded.
                        m_lotus2011.disconnect();
                    }
                }
            }
            catch (Exception exp1)
            {
            }
        }

        /// <summary>
        /// Writes each checked source file's messages as CSV into a folder under exportpath that
        /// mirrors the file's relative path. One CSV is opened and closed per source file. The
        /// header row is written only when first_time is set, so consecutive single-message files
        /// in one folder add their rows below a single header.
        /// </summary>
        private void ConvertMboxSingle_ToCSV()
        {
            try
            {
                int itemNum = 0;
                DestinationStoreName = "Exported_Data.pst";

                ExportCSVLib exp_csv = new ExportCSVLib();
                exp_csv.destonationPath = exportpath;
                bool is_mailmessage = true;
                string Filenamenaa = "";
                int emlCounter = 0;
                int hide = 0;
                // True when the current file starts a new CSV, and false when it continues the
                // folder of the previous single-message file.
                bool first_time = false;
                foreach (sourceFileList item in sourceFileListData)
                {
                    if (counter == 0 && FindValueInFolder(item.FilePath) == true)
                    {
                        try
                        {
                            string filepath = item.FilePath;
                            filepath = filepath.Replace(item.SourceFolderPath, "");
                            MboxrdStorageReader mboxrdArchive = null;
                            MailMessage mm = null;
                            string folername;
                            is_mailmessage = true;
                            if (File.Exists(item.FilePath))
                            {
                                string filename = GetLastPathSegment(item.FilePath);

                                mboxrdArchive = new MboxrdStorageReader(item.FilePath, true);
                                itemNum = mboxrdArchive.GetTotalItemsCount();

                                if (itemNum == 1)
                                {
                                    filepath = filepath.Replace(filename, "");
                                    filepath = Path.ChangeExtension(filepath, null);
                                    hide = 0;
                                    first_time = true;
                                }
                                else if (itemNum == 0)
                                {
                                    is_mailmessage = false;
                                    mm = MailMessage.Load(item.FilePath);
                                    filepath = filepath.Replace(filename, "");
                                    filepath = Path.ChangeExtension(filepath, null);
                                    if (Filenamenaa == filepath)
                                    {
                                        emlCounter++;
                                        itemNum = emlCounter;
                                        first_time = false;
                                    }
                                    else
                                    {
                                        Filenamenaa = filepath;
                                        itemNum = 1;
                                        emlCounter = 1;
                                        first_time = true;
                                    }
                                }
                                else
                                {
                                    hide = 0;
                                    filepath = Path.ChangeExtension(filepath, null);
                                    first_time = true;
                                }

                                if (string.IsNullOrEmpty(filepath))
                                {
                                    filepath = "Inbox 收件箱";
                                }
                            }

                            // The relative path becomes a real folder under exportpath, created if
                            // missing: \a\b gives out\a\b.
                            filepath = pathconnect(exportpath, filepath);
                            if (!Directory.Exists(filepath))
                            {
                                Directory.CreateDirectory(filepath);
                            }

                            exp_csv.folderPath = filepath;
                            // The folder's last name names the CSV, so out\a\b gives b.
                            folername = GetLastPathSegment(filepath);

                            // A false result from CSVOpen skips the file, and CSVClose is then not
                            // called for it.
                            if (itemNum > 0 && exp_csv.CSVOpen(folername))
                            {
                                try
                                {
                                    // Set for a fresh mbox file or the first single-message file
                                    // in a folder, so each new CSV gets one header line.
                                    if (first_time == true)
                                    {
                                        exp_csv.WriteCSVHeader();
                                    }

                                    if (lblStatus.InvokeRequired)
                                    {
                                        lblStatus.Invoke(new MethodInvoker(delegate { lblStatus.Text = "开始创建文件夹。请稍后。。。"; }));
                                    }
                                    else
                                    {
                                        lblStatus.Text = "开始创建文件夹。请稍后。。。";
                                    }

                                    if (progressBar1.InvokeRequired)
                                    {
                                        progressBar1.Invoke(new MethodInvoker(delegate ()
                                        {
                                            if (itemNum > 99)
                                            {
                                                progressBar1.Maximum = itemNum + 2;
                                            }
                                            else
                                            {
                                                progressBar1.Maximum = 100;
                                            }
                                            lblStatus.Text = "正在处理。。。 " + filepath;
                                        }));
                                    }
                                    else
                                    {
                                        if (itemNum > 99)
                                        {
                                            progressBar1.Maximum = itemNum + 2;
                                        }
                                        else
                                        {
                                            progressBar1.Maximum = 100;
                                        }
                                        lblStatus.Text = "正在处理。。。 " + filepath;
                                    }

                                    MailMessage message = null;

                                    if (is_mailmessage)
                                    {
                                        message = mboxrdArchive.ReadNextMessage();
                                    }
                                    else
                                    {
                                        message = mm;
                                    }
                                    // Unlike the PST path, this loop has no size check, because
                                    // CSV output is never split.
                                    while (message != null && counter == 0)
                                    {
                                        bool foldernamename = false;

                                        if (SoftwareAs != "demo" && hide > 29)
                                        {
                                            foldernamename = true;
                                        }

                                        try
                                        {
                                            if ((message != null) && (foldernamename == false))
                                            {
                                                MapiMessage converto = MapiMessage.FromMailMessage(message);

                                                bool isdatetimetoskip = false;

                                                if (chkDateFilter.Checked)
                                                {
                                                    if (IsBetween(converto.DeliveryTime, dateTimePicker1.Value, dateTimePicker2.Value))
                                                    {
                                                        isdatetimetoskip = false;
                                                    }
                                                    else
                                                    {
                                                        isdatetimetoskip = true;
                                                    }
                                                }

                                                if (isdatetimetoskip == false)
                                                {
                                                    // hide goes into the record as the message's index
                                                    // within its source file.
                                                    exp_csv.WriteMailRecord(converto, hide);
                                                }

                                                if (lblMailNumber.InvokeRequired)
                                                {
                                                    lblMailNumber.Invoke(new MethodInvoker(delegate ()
                                                    {
                                                        progressBar1.Value = hide;
                                                        if (converto.Subject != null)
                                                        {
                                                            lblMailNumber.Text = "正在处理。。" + hide.ToString() + "/" + itemNum.ToString() + " " + converto.Subject.ToString() + "...";
                                                        }
                                                    }));
                                                }
                                                else if (converto.Subject != null)
                                                {
                                                    lblMailNumber.Text = "正在处理。。" + hide.ToString() + "/" + itemNum.ToString() + " " + converto.Subject.ToString() + "...";
                                                }
                                            }

                                        }
                                        catch
                                        {
                                        }
                                        if (is_mailmessage)
                                        {
                                            hide = hide + 1;
                                            message = mboxrdArchive.ReadNextMessage();
                                        }
                                        else
                                        {
                                            message = null; mm = null;
                                            hide = emlCounter;
                                        }
                                    }
                                }
                                catch
                                {
                                }
                                // Called once per opened file after all its rows, even when
                                // writing threw, because it sits after the catch.
                                exp_csv.CSVClose();
                            }
                            if (mboxrdArchive != null)
                            {
                                mboxrdArchive.Dispose();
                            }
                        }
                        catch
                        {
                        }
                    }
                }
            }
            catch (Exception exp1)
            {
            }
        }

        /// <summary>
        /// Writes each checked message as a separate file named by its index, in a folder that
        /// mirrors the source path, in the format named by mailFormat. For mbox, the messages are
        /// first written as EML into a staging tree, which an external tool turns into one mailbox
        /// file after the loop. PDF goes through PDFCreator, and docx and pptx through an
        /// intermediate MSG file passed to MsgConverter.
        /// </summary>
        private void ConvertMboxSingle_ToEML()
        {
            int itemNum = 0;
            DestinationStoreName = "Exported_Data.pst";
            bool is_mailmessage = true;
            string Filenamenaa = "";
            int emlCounter = 0;
            int hide = 0;

            // The PDF helper works through files in tempPath.
            PDFCreator pdfc = new PDFCreator();
            pdfc.tempPath = tempPath;

            try
            {
                // libtun is assigned before Initialize runs, so a failing Initialize leaves it
                // set; failures of the later conversions are swallowed per message.
                libtun = new MsgConverter();
                libtun.Initialize();
            }
            catch
            {
            }

            string mboxTempPath = "";

            if (mailFormat == "mbox")
            {
                // mbox output is staged as EML files under tempPath\mbox_tmp.
                mboxTempPath = pathconnect(tempPath, "mbox_tmp");
            }

            foreach (sourceFileList item in sourceFileListData)
            {
                if (counter == 0 && FindValueInFolder(item.FilePath) == true)
                {
                    try
                    {
                        string filepath = item.FilePath;
                        filepath = filepath.Replace(item.SourceFolderPath, "");
                        MboxrdStorageReader mboxrdArchive = null;
                        MailMessage mm = null;
                        is_mailmessage = true;
                        if (File.Exists(item.FilePath))
                        {
                            string filename = GetLastPathSegment(item.FilePath);

                            mboxrdArchive = new MboxrdStorageReader(item.FilePath, true);
                            itemNum = mboxrdArchive.GetTotalItemsCount();

                            if (itemNum == 1)
                            {
                                // A folder of its own, as larger mailboxes get, so that the next one-message file does not overwrite its 0.eml.
                                filepath = filepath.Replace(filename, Path.GetFileNameWithoutExtension(filename));
                                // Example: \a\b.mbox with the file name b.mbox becomes \a\b, a
                                // folder named after the file.
                                filepath = Path.ChangeExtension(filepath, null);
                                hide = 0;
                            }
                            else if (itemNum == 0)
                            {
                                is_mailmessage = false;
                                mm = MailMessage.Load(item.FilePath);
                                filepath = filepath.Replace(filename, "");
                                filepath = Path.ChangeExtension(filepath, null);
                                if (Filenamenaa == filepath)
                                {
                                    emlCounter++;
                                    itemNum = emlCounter;
                                }
                                else
                                {
                                    Filenamenaa = filepath;
                                    itemNum = 1;
                                    emlCounter = 1;
                                }
                            }
                            else
                            {
                                hide = 0;
                                filepath = Path.ChangeExtension(filepath, null);
                            }

                            if (string.IsNullOrEmpty(filepath))
                            {
                                filepath = "Inbox 收件箱";
                            }
                        }

                        if (itemNum > 0)
                        {
                            string path12 = "";
                            string filename123 = "";
                            if (mailFormat == "mbox")
                            {
                                // Output folder for this source file: under the staging tree for
                                // mbox and under exportpath otherwise, cleaned by
                                // RemoveInvalidFolderChars and created if missing.
                                path12 = pathconnect(mboxTempPath, RemoveInvalidFolderChars(filepath));
                            }
                            else
                            {
                                path12 = pathconnect(exportpath, RemoveInvalidFolderChars(filepath));
                            }

                            if (!Directory.Exists(path12))
                            {
                                Directory.CreateDirectory(path12);
                            }

                            try
                            {
                                if (lblStatus.InvokeRequired)
                                {
                                    lblStatus.Invoke(new MethodInvoker(delegate { lblStatus.Text = "开始创建文件夹。请稍后。。。"; }));
                                }
                                else
                                {
                                    lblStatus.Text = "开始创建文件夹。请稍后。。。";
                                }

                                if (progressBar1.InvokeRequired)
                                {
                                    progressBar1.Invoke(new MethodInvoker(delegate ()
                                    {
                                        if (itemNum > 99)
                                        {
                                            progressBar1.Maximum = itemNum + 2;
                                        }
                                        else
                                        {
                                            progressBar1.Maximum = 100;
                                        }
                                        lblStatus.Text = "正在处理。。。 " + filepath;
                                    }));
                                }
                                else
                                {
                                    if (itemNum > 99)
                                    {
                                        progressBar1.Maximum = itemNum + 2;
                                    }
                                    else
                                    {
                                        progressBar1.Maximum = 100;
                                    }
                                    lblStatus.Text = "正在处理。。。 " + filepath;
                                }

                                MailMessage message = null;

                                if (is_mailmessage)
                                {
                                    message = mboxrdArchive.ReadNextMessage();
                                }
                                else
                                {
                                    message = mm;
                                }
                                while (message != null && counter == 0)
                                {
                                    bool foldernamename = false;

                                    if (SoftwareAs != "demo" && hide > 29)
                                    {
                                        foldernamename = true;
                                    }

                                    try
                                    {
                                        if ((message != null) && (foldernamename == false))
                                        {
                                            MapiMessage converto = MapiMessage.FromMailMessage(message);

                                            bool isdatetimetoskip = false;

                                            if (chkDateFilter.Checked)
                                            {
                                                if (IsBetween(converto.DeliveryTime, dateTimePicker1.Value, dateTimePicker2.Value))
                                                {
                                                    isdatetimetoskip = false;
                                                }
                                                else
                                                {
                                                    isdatetimetoskip = true;
                                                }
                                            }

                                            if (isdatetimetoskip == false)
                                            {
                                                if (mailFormat == "msg")
                                                {
                                                    // Files are named by their index within the source
                                                    // file: 0.msg, 1.msg and so on.
                                                    filename123 = pathconnect(path12, hide.ToString() + ".msg");
                                                    converto.Save(filename123);
                                                }
                                                else if (mailFormat == "eml" || mailFormat == "mbox")
                                                {
                                                    filename123 = pathconnect(path12, hide.ToString() + ".eml");
                                                    // mbox staging shares this branch, so its staged
                                                    // files are EML with the same numbering.
                                                    converto.Save(filename123, Aspose.Email.SaveOptions.DefaultEml);
                                                }
                                                else if (mailFormat == "emlx")
                                                {
                                                    filename123 = pathconnect(path12, hide.ToString() + ".emlx");
                                                    converto.Save(filename123, Aspose.Email.SaveOptions.CreateSaveOptions(Aspose.Email.MailMessageSaveType.EmlxFormat));
                                                }
                                                else if (mailFormat == "html")
                                                {
                                                    filename123 = pathconnect(path12, hide.ToString() + ".html");
                                                    converto.Save(filename123, Aspose.Email.SaveOptions.CreateSaveOptions(Aspose.Email.MailMessageSaveType.HtmlFormat));
                                                }
                                                else if (mailFormat == "mhtml")
                                                {
                                                    filename123 = pathconnect(path12, hide.ToString() + ".mhtml");
                                                    converto.Save(filename123, Aspose.Email.SaveOptions.CreateSaveOptions(Aspose.Email.MailMessageSaveType.MHtmlFormat));
                                                }
                                                else if (mailFormat == "txt")
                                                {
                                                    filename123 = pathconnect(path12, hide.ToString() + ".txt");
                                                    // Uses the HTML body flattened by ConvertHtmlToText
                                                    // when there is one, and the plain body otherwise.
                                                    // The file starts with From, To, Cc, Date and
                                                    // Subject lines, then a blank line, then the body.
                                                    string body = converto.BodyHtml != null ? ConvertHtmlToText(converto.BodyHtml) : converto.Body;
                                                    File.WriteAllText(filename123, "From: " + converto.SenderEmailAddress + "\r\nTo: " + converto.DisplayTo + "\r\nCc: " + converto.DisplayCc + "\r\nDate: " + converto.DeliveryTime + "\r\nSubject: " + converto.Subject + "\r\n\r\n" + body);
                                                }
                                                else if (mailFormat == "pdf")
                                                {
                                                    try
                                                    {
                                                        filename123 = pathconnect(path12, hide.ToString() + ".pdf");
                                                        // Rendering errors are caught here, so one bad
                                                        // message leaves no PDF but the loop moves on.
                                                        pdfc.CreatePDFFromHTMLFile(converto, filename123);
                                                    }
                                                    catch
                                                    {
                                                    }
                                                }
                                                else if (mailFormat == "docx")
                                                {
                                                    try
                                                    {
                                                        if (libtun != null)
                                                        {
                                                            // The intermediate MSG goes into tempPath under the
                                                            // same index, so the next message with that index
                                                            // overwrites it.
                                                            string pathname123 = Path.Combine(tempPath, hide.ToString() + ".msg");
                                                            string finalfile = pathconnect(path12, hide.ToString() + ".docx");

                                                            converto.Save(pathname123);

                                                            if (File.Exists(pathname123))
                                                            {
                                                                // Convert receives the format key itself, docx here,
                                                                // as its target type.
                                                                libtun.Convert(pathname123, mailFormat, finalfile);
                                                            }
                                                        }
                                                    }
                                                    catch
                                                    {
                                                    }
                                                }
                                                else if (mailFormat == "pptx")
                                                {
                                                    try
                                                    {
                                                        if (libtun != null)
                                                        {
                                                            string pathname123 = Path.Combine(tempPath, hide.ToString() + ".msg");
                                                            string finalfile = pathconnect(path12, hide.ToString() + ".pptx");

                                                            converto.Save(pathname123);

                                                            if (File.Exists(pathname123))
                                                            {
                                                                // Same two-step route as docx, with pptx passed as
                                                                // the target type.
                                                                libtun.Convert(pathname123, mailFormat, finalfile);
                                                            }
                                                        }
                                                    }
                                                    catch
                                                    {
                                                    }
                                                }
                                            }

                                            if (lblMailNumber.InvokeRequired)
                                            {
                                                lblMailNumber.Invoke(new MethodInvoker(delegate ()
                                                {
                                                    progressBar1.Value = hide;
                                                    if (converto.Subject != null)
                                                    {
                                                        lblMailNumber.Text = "正在处理。。" + hide.ToString() + "/" + itemNum.ToString() + " " + converto.Subject.ToString() + "...";
                                                    }
                                                }));
                                            }
                                            else if (converto.Subject != null)
                                            {
                                                lblMailNumber.Text = "正在处理。。" + hide.ToString() + "/" + itemNum.ToString() + " " + converto.Subject.ToString() + "...";
                                            }
                                        }

                                    }
                                    catch
                                    {
                                    }
                                    if (is_mailmessage)
                                    {
                                        hide = hide + 1;
                                        message = mboxrdArchive.ReadNextMessage();
                                    }
                                    else
                                    {
                                        message = null; mm = null;
                                        hide = emlCounter;
                                    }
                                }
                            }
                            catch
                            {
                            }
                        }
                        if (mboxrdArchive != null)
                        {
                            mboxrdArchive.Dispose();
                        }
                    }
                    catch
                    {
                    }
                }
            }

            // After all files, and only when the run was not cancelled, the staged EML tree
            // becomes a mailbox file through two runs of the bundled Import_NAB.exe.
            if (mailFormat == "mbox" && counter == 0)
            {
                if (lblMailNumber.InvokeRequired)
                {
                    lblMailNumber.Invoke(new MethodInvoker(delegate { lblMailNumber.Text = "正在创建输出文件。。。请稍后..."; }));
                }
                else
                {
                    lblMailNumber.Text = "正在创建输出文件。。。请稍后...";
                }

                string sourcePath = mboxTempPath;
                // DestinationStoreName still holds Exported_Data.pst, so the intermediate file is
                // Exported_Data.pst.mbx in exportpath.
                string outputPath = pathconnect(exportpath, DestinationStoreName + ".mbx");
                string toolPath = pathconnect(Application.StartupPath, "Import_NAB.exe");
                try
                {
                    ProcessStartInfo psi = new ProcessStartInfo();
                    psi.FileName = toolPath;
                    // The arguments are the output path, the source path and overwrite, with each
                    // path quoted; the call waits for the tool to exit.
                    psi.Arguments = " \"" + outputPath + "\" \"" + sourcePath + "\" overwrite";
                    psi.WindowStyle = ProcessWindowStyle.Hidden;
                    Process.Start(psi).WaitForExit();
                }
                catch
                {
                }

                if (lblMailNumber.InvokeRequired)
                {
                    lblMailNumber.Invoke(new MethodInvoker(delegate { lblMailNumber.Text = "即将完成。"; }));
                }
                else
                {
                    lblMailNumber.Text = "即将完成。";
                }

                try
                {
                    // The second pass takes the .mbx from the first pass as source and writes
                    // Exported_Data.pst.mbox, then deletes the .mbx. If the first pass produced no
                    // file, this step is skipped.
                    sourcePath = outputPath;
                    if (File.Exists(sourcePath))
                    {
                        outputPath = pathconnect(exportpath, DestinationStoreName + ".mbox");
                        ProcessStartInfo psi = new ProcessStartInfo();
                        psi.FileName = toolPath;
                        psi.Arguments = " \"" + outputPath + "\" \"" + sourcePath + "\" overwrite";
                        psi.WindowStyle = ProcessWindowStyle.Hidden;
                        Process.Start(psi).WaitForExit();
                        File.Delete(sourcePath);
                    }
                }
                catch
                {
                }

                if (lblMailNumber.InvokeRequired)
                {
                    lblMailNumber.Invoke(new MethodInvoker(delegate { lblMailNumber.Text = "完成"; }));
                }
                else
                {
                    lblMailNumber.Text = "完成";
                }

                try
                {
                    // Removes the staging tree; failures are ignored.
                    RecursiveDelete(new DirectoryInfo(mboxTempPath));
                }
                catch
                {
                }
            }
        }
        #endregion

        /// <summary>
        /// Worker-thread body started by the Start button. It locks the controls, reads the split
        /// size, runs the converter chosen by mailFormat, then unlocks the controls, shows a
        /// completion message and opens the output folder. Nothing happens when sourceFileListData
        /// is null. Any exception ends the run silently without restoring the controls.
        /// </summary>
        public void LoadData(object sender, DoWorkEventArgs doWorkEventArgs)
        {
            if (sourceFileListData != null)
            {
                try
                {
                    // This runs on the BackgroundWorker thread, so InvokeRequired is normally true
                    // and the control changes are marshalled to the UI thread.
                    if (mailSaveBtn.InvokeRequired)
                    {
                        mailSaveBtn.Invoke(new MethodInvoker(delegate ()
                        {
                            mailSaveBtn.Enabled = false;
                            treeView1.Enabled = false;
                            groboxlogsoption.Enabled = false;
                            groupBox2.Enabled = false;
                            fastObjectListView1.Enabled = false;
                            // Read here so the converters have the size on the worker thread. A
                            // combo box with no selection has empty text, which Convert.ToInt32
                            // rejects, and that ends the run.
                            splitSizeInGb = Convert.ToInt32(comboBoxMailboxSize.Text);
                            panel2.Visible = true;
                            circularProgress1.Active = true;
                        }));
                    }
                    else
                    {
                        mailSaveBtn.Enabled = false;
                        groboxlogsoption.Enabled = false;
                        groupBox2.Enabled = false;
                        treeView1.Enabled = false;
                        fastObjectListView1.Enabled = false;
                        splitSizeInGb = Convert.ToInt32(comboBoxMailboxSize.Text);
                        panel2.Visible = true;
                        circularProgress1.Active = true;
                    }

                    // pst, nsf and csv have their own converters; every other key, including mbox,
                    // pdf, docx and txt, goes to ConvertMboxSingle_ToEML.
                    if (mailFormat == "pst")
                    {
                        ConvertMboxSingle();
                    }
                    else if (mailFormat == "nsf")
                    {
                        ConvertMboxSingle_ToLotusNotes();
                    }
                    else if (mailFormat == "csv")
                    {
                        ConvertMboxSingle_ToCSV();
                    }
                    else
                    {
                        ConvertMboxSingle_ToEML();
                    }

                    if (mailSaveBtn.InvokeRequired)
                    {
                        mailSaveBtn.Invoke(new MethodInvoker(delegate ()
                        {
                            mailSaveBtn.Enabled = true;
                            treeView1.Enabled = true;
                            groboxlogsoption.Enabled = true;
                            groupBox2.Enabled = true;
                            fastObjectListView1.Enabled = true;
                            progressBar1.Value = 0;
                            lblStatus.Text = "";
                            panel2.Visible = false;
                            circularProgress1.Active = false;
                            lblMailNumber.Text = "选择一个文件夹以保存转换后的数据";
                            // The message box is shown inside the invoked delegate, so opening the
                            // folder waits until the user dismisses it.
                            MessageBox.Show("选择一个文件夹以保存转换后的数据", pd.pd_title, MessageBoxButtons.OK, MessageBoxIcon.Information);
                            // Starting a folder path opens it in the shell's file browser.
                            Process.Start(exportpath);
                        }));
                    }
                    else
                    {
                        mailSaveBtn.Enabled = true;
                        treeView1.Enabled = true;
                        groboxlogsoption.Enabled = true;
                        groupBox2.Enabled = true;
                        fastObjectListView1.Enabled = true;
                        progressBar1.Value = 0;
                        lblStatus.Text = "";
                        panel2.Visible = false;
                        circularProgress1.Active = false;
                        lblMailNumber.Text = "选择一个文件夹以保存转换后的数据";
                        MessageBox.Show("选择一个文件夹以保存转换后的数据", pd.pd_title, MessageBoxButtons.OK, MessageBoxIcon.Information);
                        Process.Start(exportpath);
                    }
                }
                catch { }
            }
        }

        /// <summary>
        /// Deletes a folder tree. It resets the folder's own attributes, deletes its files,
        /// recurses into subfolders, then deletes the folder with recursive set to true. Exceptions
        /// reach the caller; ConvertMboxSingle_ToEML wraps its call in a try.
        /// </summary>
        public static void RecursiveDelete(DirectoryInfo baseDir)
        {
            // Clears read-only and other attributes on the folder so that the final Delete can
            // remove it.
            baseDir.Attributes = FileAttributes.Normal;
            foreach (var file in baseDir.GetFiles())
                file.Delete();
            foreach (var childDir in baseDir.GetDirectories())
                RecursiveDelete(childDir);
            baseDir.Delete(true);
        }

        #region MINOR_LIBRARY_FUNCTIONS

        /// <summary>
        /// Length of a string, with null giving 0 through the caught exception.
        /// </summary>
        private int LengthOfString(String xt)
        {
            int re = 0;

            try
            { re = xt.Length; }
            catch
            { }
            return re;
        }

        /// <summary>
        /// Strips characters from a folder path before the folder is created. Colon, angle
        /// brackets, double quote, pipe, asterisk, hyphen and space are removed, and a forward
        /// slash is kept only where it is the separator. Backslashes stay, so \a b\c-d becomes
        /// \ab\cd.
        /// </summary>
        private string RemoveInvalidFolderChars(string name)
        {
            name = name.Replace(":", "");
            name = name.Replace("<", "");
            name = name.Replace(">", "");
            name = name.Replace(":", "");
            name = name.Replace("\"", "");
            name = name.Replace("/", Path.DirectorySeparatorChar == '/' ? "/" : "");
            name = name.Replace("|", "");
            name = name.Replace("-", "");
            name = name.Replace("*", "");
            return name.Replace(" ", string.Empty);
        }

        public string GetLastPathSegment(string path)
        {
            // Splits on both slash kinds and drops empty parts, so a trailing separator is
            // ignored: \a\b\ gives b, and a path of only separators gives null.
            return path.Split(new[] { "\\", "/" }, StringSplitOptions.RemoveEmptyEntries).LastOrDefault();
        }

        /// <summary>
        /// Writes the bytes to a new or truncated file and returns true. An exception is printed to
        /// the console and gives false.
        /// </summary>
        public bool ByteArrayToFile(string _FileName, byte[] _ByteArray)
        {
            try
            {
                FileStream _FileStream = new System.IO.FileStream(_FileName, System.IO.FileMode.Create, System.IO.FileAccess.Write);
                _FileStream.Write(_ByteArray, 0, _ByteArray.Length);
                _FileStream.Close();
                return true;
            }
            catch (Exception _Exception)
            {
                Console.WriteLine("Exception caught in process: {0}", _Exception.ToString());
            }
            return false;
        }
        #endregion

        #region PST

        /// <summary>
        /// Walks sourceFolder segment by segment from the PST root, moving into an existing child
        /// whose display name matches or adding a new subfolder. The leaf is stored in foispa and
        /// returned; if an exception escapes the walk, the previous foispa is returned instead.
        /// </summary>
        private Aspose.Email.Storage.Pst.FolderInfo InsertFolderPst(string sourceFolder)
        {
            try
            {
                string[] sourcePath = sourceFolder.Split(Path.DirectorySeparatorChar);
                Aspose.Email.Storage.Pst.FolderInfo folderGot = pstCreateNew.RootFolder;
                foreach (var source in sourcePath)
                {
                    if (pstCreateNew != null)
                    {
                        try
                        {
                            IEnumerable<Aspose.Email.Storage.Pst.FolderInfo> folderGots = folderGot.EnumerateFolders();
                            Boolean is_there = false;
                            foreach (Aspose.Email.Storage.Pst.FolderInfo f in folderGots)
                            {
                                // There is no break, so when several children share a name the
                                // last match is taken.
                                if (f.DisplayName == source)
                                {
                                    is_there = true;
                                    folderGot = f;
                                }
                            }

                            if (is_there == false)
                            {
                                // A plain AddSubFolder with no class. AddFolder, which runs first
                                // in the converters, has normally already created the path with
                                // its class.
                                folderGot = folderGot.AddSubFolder(source);
                            }
                        }
                        catch
                        {

                        }
                    }
                }

                // The field and the return value are the same object, which ConvertMboxSingle then
                // adds messages to.
                foispa = folderGot;
            }
            catch
            {

            }

            return foispa;
        }

        /// <summary>
        /// Closes any open store, then opens the PST at Path, creating it in Unicode format if it
        /// is missing, and names it. Both branches replace the PSTStoreName argument with
        /// nextdestinationPST, so getPSTPath must run before this call. The predefined folders are
        /// created for each named store, and errors there are ignored.
        /// </summary>
        public void CreatePST(string Path, string PSTStoreName)
        {
            ReleaseStore();
            if (cbxEnableMailboxSize.Checked)
            {
                PSTStoreName = nextdestinationPST;
            }
            else
            {
                PSTStoreName = nextdestinationPST;
            }

            if (!File.Exists(Path))
            {
                pstCreateNew = PersonalStorage.Create(Path, FileFormatVersion.Unicode);
            }
            else
            {
                // An existing file is opened writable, and its contents are kept.
                pstCreateNew = PersonalStorage.FromFile(Path, true);
            }

            if (PSTStoreName != "")
            {
                pstCreateNew.Store.ChangeDisplayName(PSTStoreName);
                try
                {
                    // Creates the standard folders, including the inbox name the converters fall
                    // back to, so files from the source root land in the store's predefined inbox.
                    pstCreateNew.CreatePredefinedFolder("Calendar 日历", StandardIpmFolder.Appointments);
                    pstCreateNew.CreatePredefinedFolder("Contacts 联系人", StandardIpmFolder.Contacts);
                    pstCreateNew.CreatePredefinedFolder("Notes 便笺", StandardIpmFolder.Notes);
                    pstCreateNew.CreatePredefinedFolder("Inbox 收件箱", StandardIpmFolder.Inbox);
                    pstCreateNew.CreatePredefinedFolder("Outbox 发件箱", StandardIpmFolder.Outbox);
                    pstCreateNew.CreatePredefinedFolder("Sent 已发送邮件", StandardIpmFolder.SentItems);
                    pstCreateNew.CreatePredefinedFolder("Journal 日记账", StandardIpmFolder.Journal);
                }
                catch
                {

                }
            }
        }

        /// <summary>
        /// Disposes the current store if one is open, swallowing any error; CreatePST calls it
        /// before opening the next file.
        /// </summary>
        public void ReleaseStore()
        {
            try
            {
                if (pstCreateNew != null)
                {
                    pstCreateNew.Dispose();
                }
            }
            catch
            {

            }
        }

        /// <summary>
        /// Creates folderPath inside the open PST one segment at a time, giving each new folder a
        /// container class. An explicit FolderType such as Calendar or CONTACTS maps to an IPF
        /// class; with an empty FolderType the class is taken from the first new segment's name and
        /// defaults to IPF.Note. Returns the root folder's full path, not the path of the created
        /// folder.
        /// </summary>
        public string AddFolder(string folderPath, string FolderType)
        {
            string[] ff = folderPath.Split(Path.DirectorySeparatorChar);
            if (FolderType == "Calendar" || FolderType == "CALENDAR" || FolderType == "calendar")
            {
                FolderType = "IPF.Appointment";
            }
            else if (FolderType == "Notes" || FolderType == "NOTES")
            {
                FolderType = "IPF.StickyNote";
            }
            else if (FolderType == "Journal" || FolderType == "JOURNAL")
            {
                FolderType = "IPF.Journal";
            }
            else if (FolderType == "Tasks" || FolderType == "TASKS")
            {
                FolderType = "IPF.Task";
            }
            else if (FolderType == "Contacts" || FolderType == "CONTACTS")
            {
                FolderType = "IPF.Contact";
            }

            Aspose.Email.Storage.Pst.FolderInfo folderGot = pstCreateNew.RootFolder;
            foreach (var source in ff)
            {
                if (pstCreateNew != null)
                {
                    try
                    {
                        IEnumerable<Aspose.Email.Storage.Pst.FolderInfo> folderGots = folderGot.EnumerateFolders();
                        Boolean is_there = false;
                        foreach (Aspose.Email.Storage.Pst.FolderInfo f in folderGots)
                        {
                            // There is no break, so the last child with a matching display name is
                            // the one followed.
                            if (f.DisplayName == source)
                            {
                                is_there = true;
                                folderGot = f;
                            }
                        }

                        if (is_there == false)
                        {
                            // FolderType is reassigned here, so once the first missing segment
                            // sets a class, deeper new segments reuse it instead of being matched
                            // again. For \Projects\Contacts both new folders get IPF.Note.
                            if (FolderType == "")
                            {
                                if (source == "Inbox 收件箱")
                                {
                                    FolderType = "IPF.Note";
                                }
                                else if (source == "Contacts 联系人")
                                {
                                    FolderType = "IPF.Contact";
                                }
                                else if (source == "Contacts")
                                {
                                    FolderType = "IPF.Contact";
                                }
                                else if (source == "Calendar 日历")
                                {
                                    FolderType = "IPF.Appointment";
                                }
                                else if (source == "Notes 便笺")
                                {
                                    FolderType = "IPF.StickyNote";
                                }
                                else if (source == "Tasks")
                                {
                                    FolderType = "IPF.Task";
                                }
                                else if (source == "Journal")
                                {
                                    FolderType = "IPF.Journal";
                                }
                                else
                                {
                                    FolderType = "IPF.Note";
                                }
                            }
                            folderGot = folderGot.AddSubFolder(source, FolderType);
                        }
                    }
                    catch
                    {

                    }
                }
            }
            return pstCreateNew.RootFolder.RetrieveFullPath();
        }
        #endregion

        #region MAILNODE

        /// <summary>
        /// Reads a UTF-8 file one character at a time into a string and drops NUL characters; a
        /// byte order mark, when present, selects the encoding.
        /// </summary>
        private static string ReadText(string filename)
        {
            // Read the file character by character.
            StreamReader myFile;
            string fileContents = "";
            char MyChar;
            int asciiCode = 0;
            myFile = new StreamReader(filename, Encoding.UTF8, true);
            do
            {
                MyChar = (char)myFile.Read();
                if (Convert.ToInt32(MyChar) != 0)
                {
                    fileContents = fileContents + MyChar.ToString();
                }
                asciiCode = asciiCode + 1;
            } while (!myFile.EndOfStream);
            myFile.Close();
            myFile.Dispose(); return fileContents;
        }

        /// <summary>
        /// Turns HTML into plain text with regular expressions. Line breaks and tabs are flattened,
        /// script and style blocks removed, block tags turned into line or tab breaks, all other
        /// tags stripped and common entities replaced. Example:
        /// &lt;p&gt;Hi&amp;nbsp;there&lt;/p&gt; becomes two carriage returns followed by Hi there.
        /// </summary>
        public static string ConvertHtmlToText(string source)
        {
            // Newlines become spaces first, so the later .* patterns, which do not cross newlines,
            // can span a whole block.
            var result = source.Replace("\r", " ");

            result = result.Replace("\n", " ");
            result = result.Replace("\t", string.Empty);

            // Runs of spaces collapse to one, which keeps the later tag patterns and the spacing
            // of the output short.
            result = System.Text.RegularExpressions.Regex.Replace(result, @"( )+", " ");

            result = System.Text.RegularExpressions.Regex.Replace(result, @"<( )*head([^>])*>", " ", RegexOptions.IgnoreCase);
            result = System.Text.RegularExpressions.Regex.Replace(result, @"(<( )*(/)( )*head( )*>)", "</head>", RegexOptions.IgnoreCase);
            result = System.Text.RegularExpressions.Regex.Replace(result, "(<head>).*(</head>)", string.Empty, RegexOptions.IgnoreCase);

            // Script tags with any attributes are normalised to <script> and </script>, so the
            // greedy pattern after them removes everything from the first opening tag to the last
            // closing tag.
            result = System.Text.RegularExpressions.Regex.Replace(result, @"<( )*script([^>])*>", "<script>", RegexOptions.IgnoreCase);
            result = System.Text.RegularExpressions.Regex.Replace(result, @"(<( )*(/)( )*script( )*>)", "</script>", RegexOptions.IgnoreCase);
            result = System.Text.RegularExpressions.Regex.Replace(result, "(<script>).*(</script>)", string.Empty, RegexOptions.IgnoreCase);

            // Style blocks are normalised and removed the same way as scripts.
            result = System.Text.RegularExpressions.Regex.Replace(result, @"<( )*style([^>])*>", "<style>", RegexOptions.IgnoreCase);
            result = System.Text.RegularExpressions.Regex.Replace(result, @"(<( )*(/)( )*style( )*>)", "</style>", RegexOptions.IgnoreCase);
            result = System.Text.RegularExpressions.Regex.Replace(result, "(<style>).*(</style>)", string.Empty, RegexOptions.IgnoreCase);

            // Table cells become tabs; br and li become one carriage return; div, tr and p
            // openings become two.
            result = System.Text.RegularExpressions.Regex.Replace(result, "<( )*td([^>])*>", "\t", RegexOptions.IgnoreCase);

            result = System.Text.RegularExpressions.Regex.Replace(result, "<( )*br( )*>", "\r", RegexOptions.IgnoreCase);
            result = System.Text.RegularExpressions.Regex.Replace(result, "<( )*li( )*>", "\r", RegexOptions.IgnoreCase);
            result = System.Text.RegularExpressions.Regex.Replace(result, "<( )*div([^>])*>", "\r\r", RegexOptions.IgnoreCase);
            result = System.Text.RegularExpressions.Regex.Replace(result, "<( )*tr([^>])*>", "\r\r", RegexOptions.IgnoreCase);
            result = System.Text.RegularExpressions.Regex.Replace(result, "<( )*p([^>])*>", "\r\r", RegexOptions.IgnoreCase);

            // Any tag still left, closing tags included, is deleted.
            result = System.Text.RegularExpressions.Regex.Replace(result, "<[^>]*>", string.Empty, RegexOptions.IgnoreCase);

            // The listed entities become their text forms; this runs after tag stripping, so a
            // decoded &lt; is not removed as a tag.
            result = System.Text.RegularExpressions.Regex.Replace(result, "&nbsp;", " ", RegexOptions.IgnoreCase);
            result = System.Text.RegularExpressions.Regex.Replace(result, "&bull;", " * ", RegexOptions.IgnoreCase);
            result = System.Text.RegularExpressions.Regex.Replace(result, "&lsaquo;", "<", RegexOptions.IgnoreCase);
            result = System.Text.RegularExpressions.Regex.Replace(result, "&rsaquo;", ">", RegexOptions.IgnoreCase);
            result = System.Text.RegularExpressions.Regex.Replace(result, "&trade;", "(tm)", RegexOptions.IgnoreCase);
            result = System.Text.RegularExpressions.Regex.Replace(result, "&frasl;", "/", RegexOptions.IgnoreCase);
            result = System.Text.RegularExpressions.Regex.Replace(result, "&lt;", "<", RegexOptions.IgnoreCase);
            result = System.Text.RegularExpressions.Regex.Replace(result, "&gt;", ">", RegexOptions.IgnoreCase);
            result = System.Text.RegularExpressions.Regex.Replace(result, "&copy;", "(c)", RegexOptions.IgnoreCase);
            result = System.Text.RegularExpressions.Regex.Replace(result, "&reg;", "(r)", RegexOptions.IgnoreCase);

            // Any remaining entity with 2 to 6 characters between & and ; is dropped, so &amp;
            // disappears instead of becoming an ampersand.
            result = System.Text.RegularExpressions.Regex.Replace(result, @"&(.{2,6});", string.Empty, RegexOptions.IgnoreCase);

            // Spaces between breaks and tabs are removed, and tabs after a break collapse to one.
            result = System.Text.RegularExpressions.Regex.Replace(result, "(\r)( )+(\r)", "\r\r", RegexOptions.IgnoreCase);
            result = System.Text.RegularExpressions.Regex.Replace(result, "(\t)( )+(\t)", "\t\t", RegexOptions.IgnoreCase);
            result = System.Text.RegularExpressions.Regex.Replace(result, "(\t)( )+(\r)", "\t\r", RegexOptions.IgnoreCase);
            result = System.Text.RegularExpressions.Regex.Replace(result, "(\r)( )+(\t)", "\r\t", RegexOptions.IgnoreCase);
            result = System.Text.RegularExpressions.Regex.Replace(result, "(\r)(\t)+(\r)", "\r\r", RegexOptions.IgnoreCase);
            result = System.Text.RegularExpressions.Regex.Replace(result, "(\r)(\t)+", "\r\t", RegexOptions.IgnoreCase);

            // Each pass replaces runs one character longer than the last pass with two returns or
            // four tabs. With the loop running result.Length times, long runs get capped: five
            // returns become two over two passes.
            string breaks = "\r\r\r";
            string tabs = "\t\t\t\t\t";
            for (int i = 0; i < result.Length; i++)
            {
                result = result.Replace(breaks, "\r\r");
                result = result.Replace(tabs, "\t\t\t\t");
                breaks = breaks + "\r";
                tabs = tabs + "\t";
            }

            return result;
        }

        /// <summary>
        /// Replaces each run of characters other than ASCII letters, digits, underscore and dot
        /// with one space, so a-b/c becomes a b c.
        /// </summary>
        public string RemoveSpecialCharacters(string str)
        {
            return Regex.Replace(str, "[^a-zA-Z0-9_.]+", " ", RegexOptions.Compiled);
        }

        /// <summary>
        /// Decodes Base64 text to bytes and reads them as UTF-8; text that is not valid Base64
        /// throws FormatException.
        /// </summary>
        private string Base64Decode(string base64EncodedData)
        {
            var base64EncodedBytes = System.Convert.FromBase64String(base64EncodedData);
            return System.Text.Encoding.UTF8.GetString(base64EncodedBytes);
        }

        /// <summary>
        /// Returns the text of the first element of an object array, or empty text for null. Any
        /// other type throws InvalidCastException, and an empty array throws
        /// IndexOutOfRangeException.
        /// </summary>
        private static string Base64_Decode(object self)
        {
            if (self == null)
            {
                return "";
            }
            self.GetType();
            return ((object[])self)[0].ToString();
        }
        #endregion

        #region NODE_FROM_PATH

        /// <summary>
        /// Depth-first search for the first node whose FullPath equals path, testing each node
        /// before its children; returns null when none matches.
        /// </summary>
        public System.Windows.Forms.TreeNode GetNodeFromPath(TreeNodeCollection nodes, string path)
        {
            TreeNode res = null;
            foreach (TreeNode n in nodes)
            {
                if (n.FullPath == path)
                {
                    return n;
                }
                else if (n.Nodes.Count > 0)
                {
                    res = GetNodeFromPath(n.Nodes, path);
                }
                if (res != null)
                {
                    return res;
                }
            }
            return null;
        }
        #endregion

        #region BROWSE
        /// <summary>
        /// Lets the user pick a folder and creates a new result_ subfolder in it named from the
        /// current time, so each run writes to a fresh folder. In the time text, colons, dots and
        /// backslashes are removed and slashes and spaces become underscores; the exact pattern
        /// follows the culture's date format. exportpath keeps a trailing separator.
        /// </summary>
        private void btnBrowse_Click(object sender, EventArgs e)
        {
            var fbd = new FolderBrowserDialog();
            if (fbd.ShowDialog() == DialogResult.OK)
            {
                exportpath = fbd.SelectedPath;
                string F_Time = DateTime.Now.ToString();

                F_Time = F_Time.Replace(":", "");
                F_Time = F_Time.Replace(".", "");
                F_Time = F_Time.Replace("\\", "");
                F_Time = F_Time.Replace("/", "_");
                F_Time = F_Time.Replace(" ", "_");
                exportpath = exportpath + Path.DirectorySeparatorChar + "result_" + F_Time + Path.DirectorySeparatorChar;
                Directory.CreateDirectory(exportpath);
                txtPath.Text = exportpath;
            }
        }

        /// <summary>
        /// Builds the full path of the next PST file and records it in nextdestinationPST and
        /// currentPstPath. With splitting on, the name gets a running index: Exported_Data.pst
        /// becomes Exported_Data_pst_split_0_.pst, then _1_ and so on. If the file already exists,
        /// a compact time stamp goes before .pst. The folder comes from exportpath.
        /// </summary>
        public string getPSTPath(string SelectedFolder)
        {
            if (cbxEnableMailboxSize.Checked)
            {
                nextdestinationPST = DestinationStoreName;

                // The extension and any Mailboxes_ text are removed before the split suffix and a
                // new .pst are added.
                nextdestinationPST = nextdestinationPST.Replace(".pst", "");
                nextdestinationPST = nextdestinationPST.Replace("Mailboxes_", "");
                nextdestinationPST = nextdestinationPST + "_pst_split_" + pstdestix.ToString() + "_.pst";
                pstdestix += 1;
            }
            else
            {
                nextdestinationPST = DestinationStoreName;
            }
            string fileStorePath = exportpath + Path.DirectorySeparatorChar + nextdestinationPST;

            if (File.Exists(fileStorePath))
            {
                string F_Time = DateTime.Now.ToString();
                F_Time = F_Time.Replace(":", "");
                F_Time = F_Time.Replace("\\", "");
                F_Time = F_Time.Replace("/", "");
                F_Time = F_Time.Replace("-", "");
                F_Time = F_Time.Replace(" ", "");

                // Only the first .pst occurrence matters here, because the names built above
                // contain no other.
                fileStorePath = exportpath + Path.DirectorySeparatorChar + nextdestinationPST.Replace(".pst", F_Time + ".pst");
            }
            currentPstPath = fileStorePath;
            return fileStorePath;
        }
        #endregion

        #region BUTTON

        /// <summary>
        /// Asks for confirmation, then sets the stop flag so the worker's loops end at their next
        /// check, and closes the dialog.
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("您确定取消交易吗?", pd.pd_title, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                counter = 1;
                try
                {
                    if (oThread != null)
                    {
                        System.Threading.ThreadState ss = oThread.ThreadState;
                        // The state is compared as text, and only a thread whose state text is
                        // exactly Running is suspended.
                        if (oThread.ThreadState.ToString() == System.Threading.ThreadState.Running.ToString())
                        {
                            if (oThread != null)
                            {
                                oThread.Suspend();
                                oThreadStart = null;
                            }
                        }
                    }
                }
                catch { }
                this.Close();
            }
        }

        /// <summary>
        /// Closing the dialog by any route sets the stop flag, so a running conversion stops at its
        /// next message instead of continuing.
        /// </summary>
        private void SaveData_FormClosing(object sender, FormClosingEventArgs e)
        {
            counter = 1;
            try
            {
                if (oThread != null)
                {
                    System.Threading.ThreadState ss = oThread.ThreadState;
                    if (oThread.ThreadState.ToString() == System.Threading.ThreadState.Running.ToString())
                    {
                        if (oThread != null)
                        {
                            oThread.Suspend();
                            oThreadStart = null;
                        }
                    }
                }
            }
            catch { }
        }

        #endregion

        #region TREEVIEW

        /// <summary>
        /// Maps a folder name or container class to an index in imageList1, whose keys are set in
        /// InitializeComponent: 1 calendar, 2 contacts, 3 deleted, 5 inbox, 7 drafts, 10 mail and
        /// so on. Names are tested before classes, and the first match wins. Unknown folders get
        /// 10, and the product name itself gets 0, the plain folder icon.
        /// </summary>
        private int GetFolderImageIndex(string folderName, string containerClass)
        {
            int img = 0;
            if (folderName == this.ProductName)
            {
                img = 0;
            }
            else if (folderName == "Deleted Items" || folderName == "Deleted 已删除邮件")
            {
                img = 3;
            }
            else if (folderName == "Sent Items" || folderName == "Sent 已发送邮件")
            {
                img = 10;
            }
            else if (folderName == "Junk 垃圾邮件")
            {
                img = 9;
            }
            else if (folderName == "Drafts 草稿箱")
            {
                img = 7;
            }
            else if (folderName == "Inbox 收件箱")
            {
                img = 5;
            }
            else if (folderName == "Outbox")
            {
                img = 10;
            }
            else if (folderName == "Journal 日记账")
            {
                img = 4;
            }
            else if (folderName == "Contacts 联系人" || containerClass.Contains("IPF.Contact") || containerClass.Contains("IPM.Contact"))
            {
                img = 2;
            }
            else if (folderName == "Calendar 日历" || containerClass.Contains("IPF.Appointment") || containerClass.Contains("IPM.Appointment"))
            {
                img = 1;
            }
            else if (folderName == "Tasks" || containerClass.Contains("IPF.Task") || containerClass.Contains("IPM.Task"))
            {
                img = 8;
            }
            else if (folderName == "Notes 便笺" || containerClass.Contains("IPF.StickyNote") || containerClass.Contains("IPM.StickyNote"))
            {
                img = 6;
            }
            else if (folderName == "Messages 邮件")
            {
                img = 10;
            }
            else if (folderName == "JOURNAL" || folderName == "journal" || folderName == "Journal" || containerClass.Contains("IPF.Journal") || containerClass.Contains("IPM.Activity"))
            {
                img = 9;
            }
            else if (folderName == "Archive 存档文件")
            {
                img = 10;
            }
            else if (folderName == "RSS Feeds")
            {
                img = 10;
            }
            else if (folderName == "Conversation History")
            {
                img = 10;
            }
            else
            {
                img = 10;
            }
            return img;
        }

        /// <summary>
        /// Copies the children of parentTN from the caller's tree under tn in treeView1,
        /// recursively, and records each copy in PreLoadnode. An existing file path gets icon 11
        /// and an existing folder icon 0. Because img is declared outside the loop, a node that is
        /// neither keeps the icon of the sibling before it, starting from 10.
        /// </summary>
        private void AddTreeInToView(TreeNode parentTN, TreeNode tn)
        {
            try
            {
                if (parentTN != null)
                {
                    int NodeCount = parentTN.Nodes.Count;
                    int img = 10;
                    TreeNode newNode = null;

                    if (NodeCount > 0)
                    {
                        foreach (TreeNode lsttn in parentTN.Nodes)
                        {
                            try
                            {
                                if (lsttn != null)
                                {
                                    if (File.Exists(lsttn.FullPath))
                                    {
                                        img = 11;
                                    }

                                    if (Directory.Exists(lsttn.FullPath))
                                    {
                                        img = 0;
                                    }

                                    // Key and text are both the source node's text, so a copy's
                                    // FullPath mirrors the source node's path when both trees use
                                    // the same separator.
                                    newNode = tn.Nodes.Add(lsttn.Text, lsttn.Text, img, img);
                                    PreLoadnode.Add(newNode);
                                    AddTreeInToView(lsttn, newNode);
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
        /// Copies each root of the caller's tree into treeView1 together with its whole subtree,
        /// then checks the root.
        /// </summary>
        private void AppendTreeToView(string rootName)
        {
            try
            {
                int NodeCount = treeView.Nodes.Count;
                int img = 10;
                TreeNode newNode = null;

                if (NodeCount > 0)
                {
                    foreach (TreeNode lsttn in treeView.Nodes)
                    {
                        try
                        {
                            if (lsttn != null)
                            {
                                if (File.Exists(lsttn.FullPath))
                                {
                                    img = 11;
                                }

                                if (Directory.Exists(lsttn.FullPath))
                                {
                                    img = 0;
                                }

                                newNode = treeView1.Nodes.Add(lsttn.Text, lsttn.Text, img, img);
                                PreLoadnode.Add(newNode);
                                AddTreeInToView(lsttn, newNode);
                                // Checked is set only after the subtree is built, so AfterCheck
                                // finds the children and checks them all; every file therefore
                                // starts selected.
                                newNode.Checked = true;
                            }
                        }
                        catch
                        { }
                    }
                }
            }
            catch
            {
            }
        }
        #endregion

        #region KEY_BUTTON_EVENTS

        private void exitbox_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Resets the format to pst, selects the 1 GB split size, fills the format list with one
        /// row per output key, copies the source tree and expands it. Only the pst row starts
        /// checked.
        /// </summary>
        private void SaveData_Load(object sender, EventArgs e)
        {
            mailFormat = "pst";
            checkBoxOption.Enabled = false;
            // FindString matches by prefix and returns the first match, so "1" picks index 0, the
            // item 1, rather than 10 or 15.
            int sizeIndex = comboBoxMailboxSize.FindString("1");
            comboBoxMailboxSize.SelectedIndex = sizeIndex;

            ExportDataOption edo = new ExportDataOption();
            edo.exportcheck = true;
            edo.ExportOption = "pst";
            edo.ExportDesc = "(用于Outlook Windows版、, Thunderbird等邮件客户端)";
            logsAll.Add(edo);

            edo = new ExportDataOption();
            edo.ExportOption = "msg";
            edo.ExportDesc = "（用于Outlook Windows版）";
            logsAll.Add(edo);

            edo = new ExportDataOption();
            edo.ExportOption = "eml";
            edo.ExportDesc = "（用于Outlook Windows版、雷鸟等邮件客户端）";
            logsAll.Add(edo);

            edo = new ExportDataOption();
            edo.ExportOption = "emlx";
            edo.ExportDesc = "（用于Apple Mail等邮件客户端）";
            logsAll.Add(edo);

            edo = new ExportDataOption();
            edo.ExportOption = "mbox";
            edo.ExportDesc = "（用于Thunderbird等邮件客户端）";
            logsAll.Add(edo);

            edo = new ExportDataOption();
            edo.ExportOption = "html";
            edo.ExportDesc = "（用于IE浏览器）";
            logsAll.Add(edo);

            edo = new ExportDataOption();
            edo.ExportOption = "mhtml";
            edo.ExportDesc = "（用于IE浏览器）";
            logsAll.Add(edo);

            edo = new ExportDataOption();
            edo.ExportOption = "pdf";
            edo.ExportDesc = "（用于Adode PDF Reader等PDF阅读器）";
            logsAll.Add(edo);

            edo = new ExportDataOption();
            edo.ExportOption = "docx";
            edo.ExportDesc = "(用于Microsoft Word版)";
            logsAll.Add(edo);

            edo = new ExportDataOption();
            edo.ExportOption = "pptx";
            edo.ExportDesc = "(用于Microsoft PowerPoint版)";
            logsAll.Add(edo);

            edo = new ExportDataOption();
            edo.ExportOption = "nsf";
            edo.ExportDesc = "(用于Lotus Notes)";
            logsAll.Add(edo);

            edo = new ExportDataOption();
            edo.ExportOption = "csv";
            edo.ExportDesc = "(用于SQL Server, Excel等)";
            logsAll.Add(edo);

            edo = new ExportDataOption();
            edo.ExportOption = "txt";
            edo.ExportDesc = "(用于Notepad等文本编辑器)";
            logsAll.Add(edo);

            try
            {
                // Adding the rows fills the list from logsAll; the pst row is checked through its
                // exportcheck value.
                fastObjectListView1.AddObjects(logsAll);
                // Selecting row 0 raises SelectedIndexChanged, which checks it, unchecks the
                // others and sets mailFormat from it.
                fastObjectListView1.SelectedIndex = 0;

                mailFormat = "pst";
                AppendTreeToView("Messages 邮件");

                if (treeView1.Nodes != null && treeView1.Nodes.Count > 0)
                {
                    // Expanding shows every copied folder and file, so the user sees the full
                    // selection before starting.
                    treeView1.ExpandAll();
                    treeView1.SelectedNode = treeView1.Nodes[0];
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// The radio buttons sit in groboxlogsoption, which the designer hides. These handlers set
        /// the same mailFormat keys as the list, and only the PST choice enables the split options
        /// in groupBox2.
        /// </summary>
        private void radioPst_CheckedChanged(object sender, EventArgs e)
        {
            mailFormat = "pst";
            groupBox2.Enabled = true;
        }

        private void radioEml_CheckedChanged(object sender, EventArgs e)
        {
            mailFormat = "eml";
            groupBox2.Enabled = false;
        }

        private void radioEmlx_CheckedChanged(object sender, EventArgs e)
        {
            mailFormat = "emlx";
            groupBox2.Enabled = false;
        }

        private void radioMsg_CheckedChanged(object sender, EventArgs e)
        {
            mailFormat = "msg";
            groupBox2.Enabled = false;
        }

        private void radioHtml_CheckedChanged(object sender, EventArgs e)
        {
            mailFormat = "html";
            groupBox2.Enabled = false;
        }

        /// <summary>
        /// Also enables checkBoxOption only while this button is checked. CheckedChanged fires on
        /// uncheck as well, which disables it again.
        /// </summary>
        private void radioOst_CheckedChanged(object sender, EventArgs e)
        {
            mailFormat = "ost";
            groupBox2.Enabled = false;
            if (radioOst.Checked)
            {
                checkBoxOption.Enabled = true;
                return;
            }
            checkBoxOption.Enabled = false;
        }

        private void groboxlogsoption_Enter(object sender, EventArgs e)
        {
        }

        private void radioTxt_CheckedChanged(object sender, EventArgs e)
        {
            mailFormat = "txt";
            groupBox2.Enabled = false;
        }

        private void radioRtf_CheckedChanged(object sender, EventArgs e)
        {
            mailFormat = "rtf";
            groupBox2.Enabled = false;
        }

        /// <summary>
        /// Rejects negative or non-numeric text with a message and resets the text to 0; an empty
        /// box passes without a message.
        /// </summary>
        private void comboBoxMailboxSize_Validate(object sender, EventArgs e)
        {
            try
            {
                if (comboBoxMailboxSize.Text != "" && Convert.ToInt32(comboBoxMailboxSize.Text) < 0)
                {
                    MessageBox.Show("请输入一个正的 PST 大小，而不是一个负的。\n\n如果输入为0，则应用程序默认将 PST 文件大小设置为 1 GB。", "PST 大小", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    comboBoxMailboxSize.Text = "0";
                    comboBoxMailboxSize.Focus();
                }
            }
            catch
            {
                MessageBox.Show("请输入一个正的 PST 大小，而不是一个负的。\n\n如果输入为0，则应用程序默认将 PST 文件大小设置为 1 GB。", "PST 大小", MessageBoxButtons.OK, MessageBoxIcon.Information);
                comboBoxMailboxSize.Text = "0";
                comboBoxMailboxSize.Focus();
            }
        }

        private void linkLabelFormat_Click(object sender, EventArgs e)
        {
        }

        private void lblMailNumber_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Selects the same msg key as radioMsg.
        /// </summary>
        private void radioMsgFile_CheckedChanged(object sender, EventArgs e)
        {
            mailFormat = "msg";
            groupBox2.Enabled = false;
        }

        /// <summary>
        /// Keeps the list single-choice: checking a row selects it and unchecks every other row
        /// object.
        /// </summary>
        private void fastObjectListView1_ItemChecked(object sender, ItemCheckedEventArgs e)
        {
            var item = e.Item as OLVListItem;
            if (item != null && e.Item.Checked)
            {
                this.fastObjectListView1.SelectedItem = item;
                ArrayList all = ObjectListView.EnumerableToArray(fastObjectListView1.Objects, true);
                all.Remove(item.RowObject);
                fastObjectListView1.UncheckObjects(all);
            }
        }

        /// <summary>
        /// Checks the selected row, unchecks the rest, and sets mailFormat from the row's
        /// ExportOption in lower case. Only pst enables the split settings.
        /// </summary>
        private void fastObjectListView1_SelectedIndexChanged(object sender, EventArgs e)
        {
            var item = this.fastObjectListView1.SelectedItem;
            if (item != null)
            {
                item.Checked = true;
                ArrayList all = ObjectListView.EnumerableToArray(fastObjectListView1.Objects, true);
                all.Remove(item.RowObject);
                fastObjectListView1.UncheckObjects(all);
            }

            var selectel = this.fastObjectListView1.SelectedObject;
            if (selectel == null)
                return;

            var log = (ExportDataOption)selectel;

            mailFormat = log.ExportOption.ToLower();
            if (mailFormat == "pst")
            {
                groupBox2.Enabled = true;
                return;
            }
            groupBox2.Enabled = false;
        }

        /// <summary>
        /// Pairs with treeEnd around bulk check changes so the tree repaints once.
        /// </summary>
        void treeBegin()
        {
            treeView1.BeginUpdate();
        }

        void treeEnd()
        {
            treeView1.EndUpdate();
        }
        #endregion

        #region DESIGNER
        /// <summary>
        /// Disposes the designer container, which owns imageList1, and then the form itself.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates and places every control and wires their events. treeView1 shows checkboxes and
        /// uses DirectorySeparatorChar as PathSeparator, so node FullPath values compare directly
        /// with file paths. The format list binds its check state to exportcheck and runs in
        /// virtual mode. The split-size box only accepts its listed sizes from 1 to 50, and the
        /// radio group and the progress spinner panel start hidden.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SaveData));
            this.txtPath = new System.Windows.Forms.TextBox();
            this.groboxlogsoption = new System.Windows.Forms.GroupBox();
            this.radioMsgFile = new System.Windows.Forms.RadioButton();
            this.radioRtf = new System.Windows.Forms.RadioButton();
            this.radioTxt = new System.Windows.Forms.RadioButton();
            this.radioOst = new System.Windows.Forms.RadioButton();
            this.radioEmlx = new System.Windows.Forms.RadioButton();
            this.radioHtml = new System.Windows.Forms.RadioButton();
            this.radioMsg = new System.Windows.Forms.RadioButton();
            this.radioEml = new System.Windows.Forms.RadioButton();
            this.radioPst = new System.Windows.Forms.RadioButton();
            this.groupBoxDestination = new System.Windows.Forms.GroupBox();
            this.btnBrowse = new System.Windows.Forms.Button();
            this.linkLabelDestination = new System.Windows.Forms.LinkLabel();
            this.mailSaveBtn = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.progressBar1 = new System.Windows.Forms.ProgressBar();
            this.lblMailNumber = new System.Windows.Forms.Label();
            this.folderBrowserDialog1 = new System.Windows.Forms.FolderBrowserDialog();
            this.lblStatus = new System.Windows.Forms.LinkLabel();
            this.treeView1 = new System.Windows.Forms.TreeView();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.panelSeparator = new System.Windows.Forms.Panel();
            this.linkLabelFormat = new System.Windows.Forms.LinkLabel();
            this.cbxEnableMailboxSize = new System.Windows.Forms.CheckBox();
            this.labelGb = new System.Windows.Forms.Label();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.checkBoxOption = new System.Windows.Forms.CheckBox();
            this.comboBoxMailboxSize = new System.Windows.Forms.ComboBox();
            this.labelSplitSize = new System.Windows.Forms.Label();
            this.groupBoxProgress = new System.Windows.Forms.GroupBox();
            this.panel2 = new System.Windows.Forms.Panel();
            this.circularProgress1 = new MRG.Controls.UI.LoadingCircle();
            this.labelPleaseWait = new System.Windows.Forms.Label();
            this.groupBoxDateFilter = new System.Windows.Forms.GroupBox();
            this.chkDateFilter = new System.Windows.Forms.CheckBox();
            this.labelTo = new System.Windows.Forms.Label();
            this.labelFrom = new System.Windows.Forms.Label();
            this.dateTimePicker2 = new System.Windows.Forms.DateTimePicker();
            this.dateTimePicker1 = new System.Windows.Forms.DateTimePicker();
            this.fastObjectListView1 = new Paravit.FastObjectListView();
            this.Choose_Options = new Paravit.OLVColumn();
            this.descbox = new Paravit.OLVColumn();
            this.titlebar = new System.Windows.Forms.Panel();
            this.banner_small = new System.Windows.Forms.PictureBox();
            this.pictureBoxLogo = new System.Windows.Forms.PictureBox();
            this.groboxlogsoption.SuspendLayout();
            this.groupBoxDestination.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBoxProgress.SuspendLayout();
            this.panel2.SuspendLayout();
            this.groupBoxDateFilter.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.fastObjectListView1)).BeginInit();
            this.titlebar.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.banner_small)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxLogo)).BeginInit();
            this.SuspendLayout();
            // 
            // txtPath
            // 
            this.txtPath.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtPath.Enabled = false;
            this.txtPath.Location = new System.Drawing.Point(15, 21);
            this.txtPath.Margin = new System.Windows.Forms.Padding(4);
            this.txtPath.Name = "txtPath";
            this.txtPath.Size = new System.Drawing.Size(510, 22);
            this.txtPath.TabIndex = 5;
            // 
            // groboxlogsoption
            // 
            this.groboxlogsoption.Controls.Add(this.radioMsgFile);
            this.groboxlogsoption.Controls.Add(this.radioRtf);
            this.groboxlogsoption.Controls.Add(this.radioTxt);
            this.groboxlogsoption.Controls.Add(this.radioOst);
            this.groboxlogsoption.Controls.Add(this.radioEmlx);
            this.groboxlogsoption.Controls.Add(this.radioHtml);
            this.groboxlogsoption.Controls.Add(this.radioMsg);
            this.groboxlogsoption.Controls.Add(this.radioEml);
            this.groboxlogsoption.Controls.Add(this.radioPst);
            this.groboxlogsoption.Location = new System.Drawing.Point(489, 97);
            this.groboxlogsoption.Margin = new System.Windows.Forms.Padding(4);
            this.groboxlogsoption.Name = "groboxlogsoption";
            this.groboxlogsoption.Padding = new System.Windows.Forms.Padding(4);
            this.groboxlogsoption.Size = new System.Drawing.Size(68, 12);
            this.groboxlogsoption.TabIndex = 7;
            this.groboxlogsoption.TabStop = false;
            this.groboxlogsoption.Visible = false;
            this.groboxlogsoption.Enter += new System.EventHandler(this.groboxlogsoption_Enter);
            // 
            // radioMsgFile
            // 
            this.radioMsgFile.AutoSize = true;
            this.radioMsgFile.Location = new System.Drawing.Point(497, 62);
            this.radioMsgFile.Margin = new System.Windows.Forms.Padding(4);
            this.radioMsgFile.Name = "radioMsgFile";
            this.radioMsgFile.Size = new System.Drawing.Size(108, 21);
            this.radioMsgFile.TabIndex = 9;
            this.radioMsgFile.TabStop = true;
            this.radioMsgFile.Text = "MSG 文件";
            this.radioMsgFile.UseVisualStyleBackColor = true;
            this.radioMsgFile.CheckedChanged += new System.EventHandler(this.radioMsgFile_CheckedChanged);
            // 
            // radioRtf
            // 
            this.radioRtf.AutoSize = true;
            this.radioRtf.Location = new System.Drawing.Point(248, 100);
            this.radioRtf.Margin = new System.Windows.Forms.Padding(4);
            this.radioRtf.Name = "radioRtf";
            this.radioRtf.Size = new System.Drawing.Size(108, 21);
            this.radioRtf.TabIndex = 8;
            this.radioRtf.TabStop = true;
            this.radioRtf.Text = "RTF 文件";
            this.radioRtf.UseVisualStyleBackColor = true;
            this.radioRtf.CheckedChanged += new System.EventHandler(this.radioRtf_CheckedChanged);
            // 
            // radioTxt
            // 
            this.radioTxt.AutoSize = true;
            this.radioTxt.Location = new System.Drawing.Point(15, 101);
            this.radioTxt.Margin = new System.Windows.Forms.Padding(4);
            this.radioTxt.Name = "radioTxt";
            this.radioTxt.Size = new System.Drawing.Size(118, 21);
            this.radioTxt.TabIndex = 7;
            this.radioTxt.TabStop = true;
            this.radioTxt.Text = "TXT 文件";
            this.radioTxt.UseVisualStyleBackColor = true;
            this.radioTxt.CheckedChanged += new System.EventHandler(this.radioTxt_CheckedChanged);
            // 
            // radioOst
            // 
            this.radioOst.AutoSize = true;
            this.radioOst.Location = new System.Drawing.Point(497, 100);
            this.radioOst.Margin = new System.Windows.Forms.Padding(4);
            this.radioOst.Name = "radioOst";
            this.radioOst.Size = new System.Drawing.Size(121, 21);
            this.radioOst.TabIndex = 6;
            this.radioOst.TabStop = true;
            this.radioOst.Text = "OST 文件";
            this.radioOst.UseVisualStyleBackColor = true;
            this.radioOst.CheckedChanged += new System.EventHandler(this.radioOst_CheckedChanged);
            // 
            // radioEmlx
            // 
            this.radioEmlx.AutoSize = true;
            this.radioEmlx.Location = new System.Drawing.Point(497, 27);
            this.radioEmlx.Margin = new System.Windows.Forms.Padding(4);
            this.radioEmlx.Name = "radioEmlx";
            this.radioEmlx.Size = new System.Drawing.Size(118, 21);
            this.radioEmlx.TabIndex = 5;
            this.radioEmlx.TabStop = true;
            this.radioEmlx.Text = "EMLX 文件";
            this.radioEmlx.UseVisualStyleBackColor = true;
            this.radioEmlx.CheckedChanged += new System.EventHandler(this.radioEmlx_CheckedChanged);
            // 
            // radioHtml
            // 
            this.radioHtml.AutoSize = true;
            this.radioHtml.Location = new System.Drawing.Point(245, 62);
            this.radioHtml.Margin = new System.Windows.Forms.Padding(4);
            this.radioHtml.Name = "radioHtml";
            this.radioHtml.Size = new System.Drawing.Size(119, 21);
            this.radioHtml.TabIndex = 4;
            this.radioHtml.TabStop = true;
            this.radioHtml.Text = "HTML 文件";
            this.radioHtml.UseVisualStyleBackColor = true;
            this.radioHtml.CheckedChanged += new System.EventHandler(this.radioHtml_CheckedChanged);
            // 
            // radioMsg
            // 
            this.radioMsg.AutoSize = true;
            this.radioMsg.Location = new System.Drawing.Point(15, 62);
            this.radioMsg.Margin = new System.Windows.Forms.Padding(4);
            this.radioMsg.Name = "radioMsg";
            this.radioMsg.Size = new System.Drawing.Size(112, 21);
            this.radioMsg.TabIndex = 3;
            this.radioMsg.TabStop = true;
            this.radioMsg.Text = "MSG 文件";
            this.radioMsg.UseVisualStyleBackColor = true;
            this.radioMsg.CheckedChanged += new System.EventHandler(this.radioMsg_CheckedChanged);
            // 
            // radioEml
            // 
            this.radioEml.AutoSize = true;
            this.radioEml.Location = new System.Drawing.Point(245, 25);
            this.radioEml.Margin = new System.Windows.Forms.Padding(4);
            this.radioEml.Name = "radioEml";
            this.radioEml.Size = new System.Drawing.Size(109, 21);
            this.radioEml.TabIndex = 2;
            this.radioEml.TabStop = true;
            this.radioEml.Text = "EML 文件";
            this.radioEml.UseVisualStyleBackColor = true;
            this.radioEml.CheckedChanged += new System.EventHandler(this.radioEml_CheckedChanged);
            // 
            // radioPst
            // 
            this.radioPst.AutoSize = true;
            this.radioPst.Checked = true;
            this.radioPst.Location = new System.Drawing.Point(13, 23);
            this.radioPst.Margin = new System.Windows.Forms.Padding(4);
            this.radioPst.Name = "radioPst";
            this.radioPst.Size = new System.Drawing.Size(108, 21);
            this.radioPst.TabIndex = 1;
            this.radioPst.TabStop = true;
            this.radioPst.Text = "PST 文件";
            this.radioPst.UseVisualStyleBackColor = true;
            this.radioPst.CheckedChanged += new System.EventHandler(this.radioPst_CheckedChanged);
            // 
            // groupBoxDestination
            // 
            this.groupBoxDestination.Controls.Add(this.btnBrowse);
            this.groupBoxDestination.Controls.Add(this.txtPath);
            this.groupBoxDestination.Location = new System.Drawing.Point(281, 121);
            this.groupBoxDestination.Margin = new System.Windows.Forms.Padding(4);
            this.groupBoxDestination.Name = "groupBoxDestination";
            this.groupBoxDestination.Padding = new System.Windows.Forms.Padding(4);
            this.groupBoxDestination.Size = new System.Drawing.Size(641, 64);
            this.groupBoxDestination.TabIndex = 12;
            this.groupBoxDestination.TabStop = false;
            // 
            // btnBrowse
            // 
            this.btnBrowse.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnBrowse.Location = new System.Drawing.Point(533, 20);
            this.btnBrowse.Margin = new System.Windows.Forms.Padding(4);
            this.btnBrowse.Name = "btnBrowse";
            this.btnBrowse.Size = new System.Drawing.Size(100, 28);
            this.btnBrowse.TabIndex = 6;
            this.btnBrowse.Text = "浏览";
            this.btnBrowse.UseVisualStyleBackColor = true;
            this.btnBrowse.Click += new System.EventHandler(this.btnBrowse_Click);
            // 
            // linkLabelDestination
            // 
            this.linkLabelDestination.AutoSize = true;
            this.linkLabelDestination.LinkBehavior = System.Windows.Forms.LinkBehavior.NeverUnderline;
            this.linkLabelDestination.Location = new System.Drawing.Point(281, 97);
            this.linkLabelDestination.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.linkLabelDestination.Name = "linkLabelDestination";
            this.linkLabelDestination.Size = new System.Drawing.Size(156, 17);
            this.linkLabelDestination.TabIndex = 13;
            this.linkLabelDestination.TabStop = true;
            this.linkLabelDestination.Text = "选择目标文件夹";
            // 
            // mailSaveBtn
            // 
            this.mailSaveBtn.BackColor = System.Drawing.Color.White;
            this.mailSaveBtn.FlatAppearance.BorderColor = System.Drawing.Color.Black;
            this.mailSaveBtn.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.mailSaveBtn.Font = new System.Drawing.Font("微软雅黑", 9.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.mailSaveBtn.ForeColor = System.Drawing.Color.Black;
            this.mailSaveBtn.Location = new System.Drawing.Point(340, 694);
            this.mailSaveBtn.Margin = new System.Windows.Forms.Padding(4);
            this.mailSaveBtn.Name = "mailSaveBtn";
            this.mailSaveBtn.Size = new System.Drawing.Size(160, 39);
            this.mailSaveBtn.TabIndex = 14;
            this.mailSaveBtn.Text = "开始处理";
            this.mailSaveBtn.UseVisualStyleBackColor = false;
            this.mailSaveBtn.Click += new System.EventHandler(this.mailSaveBtn_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.BackColor = System.Drawing.Color.White;
            this.btnCancel.FlatAppearance.BorderColor = System.Drawing.Color.Black;
            this.btnCancel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnCancel.Font = new System.Drawing.Font("微软雅黑", 9.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnCancel.ForeColor = System.Drawing.Color.Black;
            this.btnCancel.Location = new System.Drawing.Point(508, 694);
            this.btnCancel.Margin = new System.Windows.Forms.Padding(4);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(120, 39);
            this.btnCancel.TabIndex = 15;
            this.btnCancel.Text = "取消";
            this.btnCancel.UseVisualStyleBackColor = false;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // progressBar1
            // 
            this.progressBar1.Location = new System.Drawing.Point(281, 656);
            this.progressBar1.Margin = new System.Windows.Forms.Padding(4);
            this.progressBar1.Name = "progressBar1";
            this.progressBar1.Size = new System.Drawing.Size(645, 11);
            this.progressBar1.TabIndex = 17;
            // 
            // lblMailNumber
            // 
            this.lblMailNumber.AutoSize = true;
            this.lblMailNumber.Font = new System.Drawing.Font("微软雅黑", 9.25F);
            this.lblMailNumber.Location = new System.Drawing.Point(9, 63);
            this.lblMailNumber.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblMailNumber.Name = "lblMailNumber";
            this.lblMailNumber.Size = new System.Drawing.Size(159, 20);
            this.lblMailNumber.TabIndex = 18;
            this.lblMailNumber.Text = "...";
            this.lblMailNumber.Click += new System.EventHandler(this.lblMailNumber_Click);
            // 
            // lblStatus
            // 
            this.lblStatus.AutoSize = true;
            this.lblStatus.Font = new System.Drawing.Font("微软雅黑", 9.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblStatus.LinkBehavior = System.Windows.Forms.LinkBehavior.NeverUnderline;
            this.lblStatus.Location = new System.Drawing.Point(9, 27);
            this.lblStatus.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblStatus.Name = "lblStatus";
            this.lblStatus.Size = new System.Drawing.Size(159, 20);
            this.lblStatus.TabIndex = 19;
            this.lblStatus.TabStop = true;
            this.lblStatus.Text = "...";
            // 
            // treeView1
            // 
            this.treeView1.CheckBoxes = true;
            this.treeView1.FullRowSelect = true;
            this.treeView1.HideSelection = false;
            this.treeView1.ImageIndex = 0;
            this.treeView1.ImageList = this.imageList1;
            this.treeView1.PathSeparator = Path.DirectorySeparatorChar.ToString();
            this.treeView1.Location = new System.Drawing.Point(4, 90);
            this.treeView1.Margin = new System.Windows.Forms.Padding(4);
            this.treeView1.Name = "treeView1";
            this.treeView1.SelectedImageIndex = 0;
            this.treeView1.Size = new System.Drawing.Size(263, 648);
            this.treeView1.TabIndex = 20;
            this.treeView1.AfterCheck += new System.Windows.Forms.TreeViewEventHandler(this.treeView1_AfterCheck);
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "folder.png");
            this.imageList1.Images.SetKeyName(1, "calendar.png");
            this.imageList1.Images.SetKeyName(2, "contacts.png");
            this.imageList1.Images.SetKeyName(3, "deleted.png");
            this.imageList1.Images.SetKeyName(4, "journal.png");
            this.imageList1.Images.SetKeyName(5, "inbox.png");
            this.imageList1.Images.SetKeyName(6, "notes.png");
            this.imageList1.Images.SetKeyName(7, "drafts.png");
            this.imageList1.Images.SetKeyName(8, "tasks.png");
            this.imageList1.Images.SetKeyName(9, "junk.png");
            this.imageList1.Images.SetKeyName(10, "mail.png");
            this.imageList1.Images.SetKeyName(11, "file.png");
            // 
            // statusStrip1
            // 
            this.statusStrip1.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.statusStrip1.Location = new System.Drawing.Point(0, 750);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Padding = new System.Windows.Forms.Padding(1, 0, 19, 0);
            this.statusStrip1.Size = new System.Drawing.Size(935, 22);
            this.statusStrip1.TabIndex = 21;
            this.statusStrip1.Text = "statusStrip1";
            // 
            // panelSeparator
            // 
            this.panelSeparator.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panelSeparator.ForeColor = System.Drawing.SystemColors.ActiveCaption;
            this.panelSeparator.Location = new System.Drawing.Point(272, 90);
            this.panelSeparator.Margin = new System.Windows.Forms.Padding(4);
            this.panelSeparator.Name = "panelSeparator";
            this.panelSeparator.Size = new System.Drawing.Size(1, 651);
            this.panelSeparator.TabIndex = 22;
            // 
            // linkLabelFormat
            // 
            this.linkLabelFormat.AutoSize = true;
            this.linkLabelFormat.LinkBehavior = System.Windows.Forms.LinkBehavior.NeverUnderline;
            this.linkLabelFormat.Location = new System.Drawing.Point(281, 193);
            this.linkLabelFormat.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.linkLabelFormat.Name = "linkLabelFormat";
            this.linkLabelFormat.Size = new System.Drawing.Size(109, 17);
            this.linkLabelFormat.TabIndex = 23;
            this.linkLabelFormat.TabStop = true;
            this.linkLabelFormat.Text = "选择保存格式";
            // 
            // cbxEnableMailboxSize
            // 
            this.cbxEnableMailboxSize.AutoSize = true;
            this.cbxEnableMailboxSize.Location = new System.Drawing.Point(8, 0);
            this.cbxEnableMailboxSize.Margin = new System.Windows.Forms.Padding(4);
            this.cbxEnableMailboxSize.Name = "cbxEnableMailboxSize";
            this.cbxEnableMailboxSize.Size = new System.Drawing.Size(88, 21);
            this.cbxEnableMailboxSize.TabIndex = 24;
            this.cbxEnableMailboxSize.Text = "拆分 PST";
            this.cbxEnableMailboxSize.UseVisualStyleBackColor = true;
            // 
            // labelGb
            // 
            this.labelGb.AutoSize = true;
            this.labelGb.Location = new System.Drawing.Point(275, 33);
            this.labelGb.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.labelGb.Name = "labelGb";
            this.labelGb.Size = new System.Drawing.Size(28, 17);
            this.labelGb.TabIndex = 26;
            this.labelGb.Text = "GB";
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.checkBoxOption);
            this.groupBox2.Controls.Add(this.comboBoxMailboxSize);
            this.groupBox2.Controls.Add(this.labelSplitSize);
            this.groupBox2.Controls.Add(this.cbxEnableMailboxSize);
            this.groupBox2.Controls.Add(this.labelGb);
            this.groupBox2.Location = new System.Drawing.Point(281, 394);
            this.groupBox2.Margin = new System.Windows.Forms.Padding(4);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Padding = new System.Windows.Forms.Padding(4);
            this.groupBox2.Size = new System.Drawing.Size(637, 68);
            this.groupBox2.TabIndex = 27;
            this.groupBox2.TabStop = false;
            // 
            // checkBoxOption
            // 
            this.checkBoxOption.AutoSize = true;
            this.checkBoxOption.Location = new System.Drawing.Point(383, 23);
            this.checkBoxOption.Margin = new System.Windows.Forms.Padding(4);
            this.checkBoxOption.Name = "checkBoxOption";
            this.checkBoxOption.Size = new System.Drawing.Size(239, 21);
            this.checkBoxOption.TabIndex = 4;
            this.checkBoxOption.Text = "选项";
            this.checkBoxOption.UseVisualStyleBackColor = true;
            this.checkBoxOption.Visible = false;
            // 
            // comboBoxMailboxSize
            // 
            this.comboBoxMailboxSize.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxMailboxSize.FormattingEnabled = true;
            this.comboBoxMailboxSize.Items.AddRange(new object[] {
            "1",
            "2",
            "3",
            "4",
            "5",
            "6",
            "7",
            "8",
            "9",
            "10",
            "15",
            "20",
            "50"});
            this.comboBoxMailboxSize.Location = new System.Drawing.Point(184, 28);
            this.comboBoxMailboxSize.Margin = new System.Windows.Forms.Padding(4);
            this.comboBoxMailboxSize.Name = "comboBoxMailboxSize";
            this.comboBoxMailboxSize.Size = new System.Drawing.Size(79, 24);
            this.comboBoxMailboxSize.TabIndex = 28;
            // 
            // labelSplitSize
            // 
            this.labelSplitSize.AutoSize = true;
            this.labelSplitSize.Location = new System.Drawing.Point(80, 33);
            this.labelSplitSize.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.labelSplitSize.Name = "labelSplitSize";
            this.labelSplitSize.Size = new System.Drawing.Size(100, 17);
            this.labelSplitSize.TabIndex = 27;
            this.labelSplitSize.Text = "PST 大小：";
            // 
            // groupBoxProgress
            // 
            this.groupBoxProgress.Controls.Add(this.lblStatus);
            this.groupBoxProgress.Controls.Add(this.lblMailNumber);
            this.groupBoxProgress.Location = new System.Drawing.Point(283, 548);
            this.groupBoxProgress.Margin = new System.Windows.Forms.Padding(4);
            this.groupBoxProgress.Name = "groupBoxProgress";
            this.groupBoxProgress.Padding = new System.Windows.Forms.Padding(4);
            this.groupBoxProgress.Size = new System.Drawing.Size(645, 102);
            this.groupBoxProgress.TabIndex = 29;
            this.groupBoxProgress.TabStop = false;
            this.groupBoxProgress.Text = "进度";
            // 
            // panel2
            // 
            this.panel2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.panel2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel2.Controls.Add(this.circularProgress1);
            this.panel2.Controls.Add(this.labelPleaseWait);
            this.panel2.Location = new System.Drawing.Point(643, 695);
            this.panel2.Margin = new System.Windows.Forms.Padding(4);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(285, 38);
            this.panel2.TabIndex = 20;
            this.panel2.Visible = false;
            // 
            // circularProgress1
            // 
            this.circularProgress1.Active = false;
            this.circularProgress1.BackColor = System.Drawing.Color.Transparent;
            this.circularProgress1.Color = System.Drawing.Color.DarkGray;
            this.circularProgress1.ForeColor = System.Drawing.SystemColors.HotTrack;
            this.circularProgress1.InnerCircleRadius = 5;
            this.circularProgress1.Location = new System.Drawing.Point(0, 4);
            this.circularProgress1.Margin = new System.Windows.Forms.Padding(4);
            this.circularProgress1.Name = "circularProgress1";
            this.circularProgress1.NumberSpoke = 12;
            this.circularProgress1.OuterCircleRadius = 11;
            this.circularProgress1.RotationSpeed = 80;
            this.circularProgress1.Size = new System.Drawing.Size(49, 30);
            this.circularProgress1.SpokeThickness = 2;
            this.circularProgress1.StylePreset = MRG.Controls.UI.LoadingCircle.StylePresets.MacOSX;
            this.circularProgress1.TabIndex = 15;
            this.circularProgress1.Text = "circularProgress1";
            // 
            // labelPleaseWait
            // 
            this.labelPleaseWait.AutoSize = true;
            this.labelPleaseWait.Location = new System.Drawing.Point(53, 10);
            this.labelPleaseWait.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.labelPleaseWait.Name = "labelPleaseWait";
            this.labelPleaseWait.Size = new System.Drawing.Size(208, 17);
            this.labelPleaseWait.TabIndex = 0;
            this.labelPleaseWait.Text = "正在进行中。请稍候...";
            // 
            // groupBoxDateFilter
            // 
            this.groupBoxDateFilter.Controls.Add(this.chkDateFilter);
            this.groupBoxDateFilter.Controls.Add(this.labelTo);
            this.groupBoxDateFilter.Controls.Add(this.labelFrom);
            this.groupBoxDateFilter.Controls.Add(this.dateTimePicker2);
            this.groupBoxDateFilter.Controls.Add(this.dateTimePicker1);
            this.groupBoxDateFilter.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.groupBoxDateFilter.Location = new System.Drawing.Point(280, 469);
            this.groupBoxDateFilter.Margin = new System.Windows.Forms.Padding(4);
            this.groupBoxDateFilter.Name = "groupBoxDateFilter";
            this.groupBoxDateFilter.Padding = new System.Windows.Forms.Padding(4);
            this.groupBoxDateFilter.Size = new System.Drawing.Size(644, 74);
            this.groupBoxDateFilter.TabIndex = 30;
            this.groupBoxDateFilter.TabStop = false;
            // 
            // chkDateFilter
            // 
            this.chkDateFilter.AutoSize = true;
            this.chkDateFilter.Location = new System.Drawing.Point(9, 0);
            this.chkDateFilter.Margin = new System.Windows.Forms.Padding(4);
            this.chkDateFilter.Name = "chkDateFilter";
            this.chkDateFilter.Size = new System.Drawing.Size(141, 21);
            this.chkDateFilter.TabIndex = 4;
            this.chkDateFilter.Text = "按日期过滤";
            this.chkDateFilter.UseVisualStyleBackColor = true;
            // 
            // labelTo
            // 
            this.labelTo.AutoSize = true;
            this.labelTo.Location = new System.Drawing.Point(317, 36);
            this.labelTo.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.labelTo.Name = "labelTo";
            this.labelTo.Size = new System.Drawing.Size(67, 17);
            this.labelTo.TabIndex = 3;
            this.labelTo.Text = "结束日期：";
            // 
            // labelFrom
            // 
            this.labelFrom.AutoSize = true;
            this.labelFrom.Location = new System.Drawing.Point(1, 36);
            this.labelFrom.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.labelFrom.Name = "labelFrom";
            this.labelFrom.Size = new System.Drawing.Size(72, 17);
            this.labelFrom.TabIndex = 2;
            this.labelFrom.Text = "开始日期：";
            // 
            // dateTimePicker2
            // 
            this.dateTimePicker2.Location = new System.Drawing.Point(389, 32);
            this.dateTimePicker2.Margin = new System.Windows.Forms.Padding(4);
            this.dateTimePicker2.Name = "dateTimePicker2";
            this.dateTimePicker2.Size = new System.Drawing.Size(245, 22);
            this.dateTimePicker2.TabIndex = 1;
            // 
            // dateTimePicker1
            // 
            this.dateTimePicker1.Location = new System.Drawing.Point(73, 32);
            this.dateTimePicker1.Margin = new System.Windows.Forms.Padding(4);
            this.dateTimePicker1.Name = "dateTimePicker1";
            this.dateTimePicker1.Size = new System.Drawing.Size(243, 22);
            this.dateTimePicker1.TabIndex = 0;
            // 
            // fastObjectListView1
            // 
            this.fastObjectListView1.AllColumns.Add(this.Choose_Options);
            this.fastObjectListView1.AllColumns.Add(this.descbox);
            this.fastObjectListView1.AllowColumnReorder = true;
            this.fastObjectListView1.AllowDrop = true;
            this.fastObjectListView1.CellEditUseWholeCell = false;
            this.fastObjectListView1.CheckBoxes = true;
            this.fastObjectListView1.CheckedAspectName = "exportcheck";
            this.fastObjectListView1.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.Choose_Options,
            this.descbox});
            this.fastObjectListView1.Cursor = System.Windows.Forms.Cursors.Default;
            this.fastObjectListView1.FullRowSelect = true;
            this.fastObjectListView1.GridLines = true;
            this.fastObjectListView1.HeaderUsesThemes = true;
            this.fastObjectListView1.HeaderWordWrap = true;
            this.fastObjectListView1.HideSelection = false;
            this.fastObjectListView1.HighlightBackgroundColor = System.Drawing.Color.Empty;
            this.fastObjectListView1.HighlightForegroundColor = System.Drawing.Color.Empty;
            this.fastObjectListView1.IncludeColumnHeadersInCopy = true;
            this.fastObjectListView1.Location = new System.Drawing.Point(283, 217);
            this.fastObjectListView1.Margin = new System.Windows.Forms.Padding(4);
            this.fastObjectListView1.Name = "fastObjectListView1";
            this.fastObjectListView1.ShowGroups = false;
            this.fastObjectListView1.ShowImagesOnSubItems = true;
            this.fastObjectListView1.Size = new System.Drawing.Size(640, 168);
            this.fastObjectListView1.TabIndex = 31;
            this.fastObjectListView1.UseCompatibleStateImageBehavior = false;
            this.fastObjectListView1.UseSubItemCheckBoxes = true;
            this.fastObjectListView1.View = System.Windows.Forms.View.Details;
            this.fastObjectListView1.VirtualMode = true;
            this.fastObjectListView1.ItemChecked += new System.Windows.Forms.ItemCheckedEventHandler(this.fastObjectListView1_ItemChecked);
            this.fastObjectListView1.SelectedIndexChanged += new System.EventHandler(this.fastObjectListView1_SelectedIndexChanged);
            // 
            // Choose_Options
            // 
            this.Choose_Options.AspectName = "ExportOption";
            this.Choose_Options.ButtonMaxWidth = 222;
            this.Choose_Options.Groupable = false;
            this.Choose_Options.HeaderCheckBoxUpdatesRowCheckBoxes = false;
            this.Choose_Options.HeaderForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            this.Choose_Options.Text = "导出选项";
            this.Choose_Options.Width = 100;
            // 
            // descbox
            // 
            this.descbox.AspectName = "ExportDesc";
            this.descbox.FillsFreeSpace = true;
            this.descbox.Text = "说明";
            this.descbox.Width = 160;
            // 
            // titlebar
            // 
            this.titlebar.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))));
            this.titlebar.Controls.Add(this.banner_small);
            this.titlebar.Controls.Add(this.pictureBoxLogo);
            this.titlebar.Dock = System.Windows.Forms.DockStyle.Top;
            this.titlebar.Location = new System.Drawing.Point(0, 0);
            this.titlebar.Margin = new System.Windows.Forms.Padding(4);
            this.titlebar.Name = "titlebar";
            this.titlebar.Size = new System.Drawing.Size(935, 89);
            this.titlebar.TabIndex = 32;
            // 
            // banner_small
            // 
            this.banner_small.Image = ((System.Drawing.Image)(resources.GetObject("banner_small.Image")));
            this.banner_small.Location = new System.Drawing.Point(564, 11);
            this.banner_small.Margin = new System.Windows.Forms.Padding(4);
            this.banner_small.Name = "banner_small";
            this.banner_small.Size = new System.Drawing.Size(363, 65);
            this.banner_small.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.banner_small.TabIndex = 1;
            this.banner_small.TabStop = false;
            // 
            // pictureBoxLogo
            // 
            this.pictureBoxLogo.Image = ((System.Drawing.Image)(resources.GetObject("pictureBoxLogo.Image")));
            this.pictureBoxLogo.Location = new System.Drawing.Point(11, 2);
            this.pictureBoxLogo.Margin = new System.Windows.Forms.Padding(4);
            this.pictureBoxLogo.Name = "pictureBoxLogo";
            this.pictureBoxLogo.Size = new System.Drawing.Size(204, 67);
            this.pictureBoxLogo.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pictureBoxLogo.TabIndex = 0;
            this.pictureBoxLogo.TabStop = false;
            // 
            // SaveData
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(935, 772);
            this.Controls.Add(this.titlebar);
            this.Controls.Add(this.fastObjectListView1);
            this.Controls.Add(this.groupBoxDateFilter);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.groupBoxProgress);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.linkLabelFormat);
            this.Controls.Add(this.panelSeparator);
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.treeView1);
            this.Controls.Add(this.progressBar1);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.mailSaveBtn);
            this.Controls.Add(this.linkLabelDestination);
            this.Controls.Add(this.groupBoxDestination);
            this.Controls.Add(this.groboxlogsoption);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(4);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SaveData";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Show;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "保存数据";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.SaveData_FormClosing);
            this.Load += new System.EventHandler(this.SaveData_Load);
            this.groboxlogsoption.ResumeLayout(false);
            this.groboxlogsoption.PerformLayout();
            this.groupBoxDestination.ResumeLayout(false);
            this.groupBoxDestination.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBoxProgress.ResumeLayout(false);
            this.groupBoxProgress.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.groupBoxDateFilter.ResumeLayout(false);
            this.groupBoxDateFilter.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.fastObjectListView1)).EndInit();
            this.titlebar.ResumeLayout(false);
            this.titlebar.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.banner_small)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxLogo)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
}
