using MRG.Controls.UI;
using Paravit;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Microsoft.Win32;
using System.IO;

namespace BrisaFen
{
    public partial class BrowseLoadDialog : Form
    {
        #region Variable Declarations
        
        private bool _cancelProcess = false;
        private string _OLMFilePath;
        private string _tempPath;        
        private Product _pd;
        private List<sourceFileList> _sourceFileList;

        private string SelectedFolder;

        #endregion

        #region Public Properties

        public bool CancelProcess
        {
            get { return _cancelProcess; }
            set { _cancelProcess = value; }
        }

        public string OLMFilePath
        {
            get { return _OLMFilePath; }
            set { _OLMFilePath = value; }
        }
      
        public string tempPath
        {
            get { return _tempPath; }
            set { _tempPath = value; }
        }
      
        public Product pd
        {
            get { return _pd; }
            set { _pd = value; }
        }

        public List<sourceFileList> sourceFileListData
        {
            get { return _sourceFileList; }
            set { _sourceFileList = value; }
        }

        #endregion

        #region Constructor

        public BrowseLoadDialog()
        {
            InitializeComponent();
            sourceFileListData = new List<sourceFileList>();
        }

        #endregion

        public string GetLastPathSegment(string path)
        {
            return path.Split(new string[] { Path.DirectorySeparatorChar.ToString(), Path.AltDirectorySeparatorChar.ToString() }, StringSplitOptions.RemoveEmptyEntries).LastOrDefault();
        }

        #region Form Events

        private void btnSelectMboxFile_Click(object sender, EventArgs e)
        {
            OpenFileDialog ofdOlmFile = new OpenFileDialog();
            ofdOlmFile.Filter = "MBOX Files | *.mbox";
            ofdOlmFile.Multiselect = true;
            ofdOlmFile.Title = "Export to MBOX";
            if (ofdOlmFile.ShowDialog() == DialogResult.OK)
            {
                    OLMFilePath = ofdOlmFile.FileName;

                try
                {
                    foreach (var TextFile in ofdOlmFile.FileNames)
                    {
                        if (!CheckFileExistInListOrNot(TextFile))
                        {
                          var valid = StartLinesAreEqualTo(TextFile);     
                            if(valid == true)
                            {
                                string FileName = Path.GetFileName(TextFile);
                               FileName = FileName.ToLower();
                                sourceFileList file = new sourceFileList();
                                file.FilePath = TextFile;
                                file.FileName = FileName;
                                file.SourceFolderPath = TextFile.Substring(0, TextFile.Length - GetLastPathSegment(TextFile).Length);
                                if (!string.IsNullOrEmpty(file.SourceFolderPath) && (file.SourceFolderPath).Substring((file.SourceFolderPath).Length - 1, 1) == Path.DirectorySeparatorChar.ToString())
                                {
                                    file.SourceFolderPath = (file.SourceFolderPath).Substring(0, (file.SourceFolderPath).Length - 1);
                                }

                                sourceFileListData.Add(file);
                            }
                        }
                    }
                }
                catch
                {

                }
            }

            olvMessages.ClearObjects();          
            olvMessages.AddObjects(sourceFileListData);
        }

        bool StartLinesAreEqualTo(string filePath)
        {
            try
            {
                StreamReader fs = File.OpenText(filePath);

                if (fs != null)
                {
                    while (!fs.EndOfStream)
                    {
                        var line = fs.ReadLine();
                        if (line.Length > 4 && line.Substring(0, 4) == "From")
                        {
                            fs.Close();
                            return true;
                        }
                    }
                    fs.Close();
                    return false;
                    
                }
                else
                {
                    return false;
                }
            }
            catch (Exception ex)
            {
                return false;
            }
        }

            private void btnSelectFolder_Click(object sender, EventArgs e)
            {
              
                FolderBrowserDialog folderBrowserDialog = new FolderBrowserDialog();
                if (folderBrowserDialog.ShowDialog() == DialogResult.OK)
                {
                    tempPath = folderBrowserDialog.SelectedPath + Path.DirectorySeparatorChar;
                    txtDownloadFolder.Text = tempPath;
                }

            }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            CancelProcess = true;
            this.Close();
        }

        private void btnExport_Click(object sender, EventArgs e)
        {
            if (sourceFileListData.Count<sourceFileList>() == 0)
            {
                MessageBox.Show("Please select at least one MBOX file...", this.pd.pd_title, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }            
            CancelProcess = false;
            this.Close();
        }

        private void Form_Load(object sender, EventArgs e)
        {
            tempPath = System.IO.Path.GetTempPath() + "Download" + Path.DirectorySeparatorChar;
            txtDownloadFolder.Text = tempPath;

            System.IO.Directory.CreateDirectory(tempPath);

            CancelProcess = true;

            if (sourceFileListData == null)
            {
                sourceFileListData = new List<sourceFileList>();
                return;
            }

            olvMessages.AddObjects(sourceFileListData);
        }         

        #endregion

        // Drag Form

        [System.Runtime.InteropServices.DllImport("user32.dll")]
        public static extern int SendMessage(IntPtr hWnd, int Msg, int wParam, int lParam);
        [System.Runtime.InteropServices.DllImport("user32.dll")]
        public static extern bool ReleaseCapture();
        public const int WM_NCLBUTTONDOWN = 0xA1;
        public const int HT_CAPTION = 0x2;

        private void plHeader_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                ReleaseCapture();
                SendMessage(this.Handle, WM_NCLBUTTONDOWN, HT_CAPTION, 0);
            }
        }

        private void lblHeader_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                ReleaseCapture();
                SendMessage(this.Handle, WM_NCLBUTTONDOWN, HT_CAPTION, 0);
            }
        }

        #region Load Csv Files With DerictoryInfo

        private  void LoadMboxFilesFromFolder(string directoryValue)
        {
            DirectoryInfo dir;

            try
            {
                PopulateFolderTreeView(directoryValue);
                dir = new DirectoryInfo(directoryValue);
                foreach (FileInfo f in dir.GetFiles())
                {
                    if (StartLinesAreEqualTo(f.FullName) == true)
                    {
                        string Filepath = f.FullName;
                        string FileName = f.Name;
                        FileName = FileName.ToLower();
                        FileName = FileName.Replace(@".mbox", @"");
                        FileName = FileName.Replace(@".MBOX", @"");
                        FileName = FileName.Replace(@".mbox", @"");


                        if (!CheckFileExistInListOrNot(Filepath))
                        {
                            sourceFileList file1 = new sourceFileList();
                            file1.FilePath = Filepath;
                            file1.FileName = FileName;
                            file1.SourceFolderPath = SelectedFolder;
                            if (!string.IsNullOrEmpty(file1.SourceFolderPath) && (file1.SourceFolderPath).Substring((file1.SourceFolderPath).Length - 1, 1) == Path.DirectorySeparatorChar.ToString())
                            {
                                file1.SourceFolderPath = (file1.SourceFolderPath).Substring(0, (file1.SourceFolderPath).Length - 1);
                            }

                            sourceFileListData.Add(file1);
                        }
                    }
                }
            }

            catch (Exception)
            {
                throw;
            }
        }

        public void PopulateFolderTreeView(string directoryValue)
        {
            clsFolderList folderList = new clsFolderList();

            try
            {
                string[] subDirectories = Directory.GetDirectories(directoryValue);
                if (subDirectories.Length != 0)
                {
                    foreach (string subDirectory in subDirectories)
                    {
                        try
                        {
                            DirectoryInfo dir = new DirectoryInfo(subDirectory);
                            foreach (FileInfo f in dir.GetFiles())
                            {
                                if (StartLinesAreEqualTo(f.FullName) == true)
                                {
                                    string Filepath = f.FullName;
                                    string FileName = f.Name;
                                    FileName = FileName.ToLower();
                                    FileName = FileName.Replace(@".mbox", @"");
                                    FileName = FileName.Replace(@".MBOX", @"");
                                    FileName = FileName.Replace(@".mbox", @"");

                                    if (!CheckFileExistInListOrNot(Filepath))
                                    {
                                        sourceFileList file1 = new sourceFileList();
                                        file1.FilePath = Filepath;
                                        file1.FileName = FileName;
                                        file1.SourceFolderPath = SelectedFolder;
                                        if (!string.IsNullOrEmpty(file1.SourceFolderPath) && (file1.SourceFolderPath).Substring((file1.SourceFolderPath).Length - 1, 1) == Path.DirectorySeparatorChar.ToString())
                                        {
                                            file1.SourceFolderPath = (file1.SourceFolderPath).Substring(0, (file1.SourceFolderPath).Length - 1);
                                        }

                                        sourceFileListData.Add(file1);
                                    }
                                }
                            }

                            try
                            {
                                PopulateFolderTreeView(subDirectory);
                            }
                            catch (Exception ex)
                            {
                                MessageBox.Show(ex.Message);
                            }
                        }
                        catch (UnauthorizedAccessException)
                        {
                        }
                    }
                }
            }
            catch (UnauthorizedAccessException)
            {
            }
        }

        private bool CheckFileExistInListOrNot(string FilePath)
        {
            bool isFileExistInList = false;

            foreach (var file in sourceFileListData)
            {
                if (file.FilePath == FilePath)
                {
                    isFileExistInList = true;
                    break;
                }
            }

            return isFileExistInList;
        }

        private void btnSelectMboxFolder_Click(object sender, EventArgs e)
        {
            FolderBrowserDialog folderBrowserDialog = new FolderBrowserDialog();

            if (folderBrowserDialog.ShowDialog() == DialogResult.OK)
            {
                SelectedFolder = folderBrowserDialog.SelectedPath;
                if (Directory.Exists(SelectedFolder))
                {               
                        try
                        {
                        olvMessages.ClearObjects();     
                        LoadMboxFilesFromFolder(SelectedFolder);
                            olvMessages.AddObjects(sourceFileListData);
                    }
                        catch (Exception message)
                        {
                            MessageBox.Show(message.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                }
            }
        }

        #endregion

        private void btnClearMessages_Click(object sender, EventArgs e)
        {
            olvMessages.ClearObjects();
            sourceFileListData = new List<sourceFileList>();
        }
    }
}
