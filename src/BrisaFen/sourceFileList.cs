/*
 * Plain data holders: each property reads or writes one private backing field, with no checks,
 * copying or computed values. A source file carries its list of clsFolderList entries, each
 * wrapping a PST FolderInfo with its tree node and message lists; folder_tree_node and
 * clsMessageHeader carry tree and per-message data; the remaining classes hold attachment,
 * product, save-progress and export-option values. Reference-typed fields start as null and bool
 * fields as false until a caller assigns them, so lists must be created before items are added.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using Aspose.Email.Storage.Pst;

namespace BrisaFen
{
    /// <summary>
    /// Groups one source file's path, name, folder and temp paths, its folder entries, the tree
    /// node that shows it, a mailbox string and a status string.
    /// </summary>
    public class sourceFileList
    {
        private string _filePath;

        public string FilePath
        {
            get { return _filePath; }
            set { _filePath = value; }
        }

        private string _fileName;

        public string FileName
        {
            get { return _fileName; }
            set { _fileName = value; }
        }

        private string _sourceFolderPath;

        public string SourceFolderPath
        {
            get { return _sourceFolderPath; }
            set { _sourceFolderPath = value; }
        }
        
        private string _tempPath;

        public string tempPath
        {
            get { return _tempPath; }
            set { _tempPath = value; }
        }

        /// <summary>
        /// Stays null until a caller assigns a list; calling FolderList.Add first throws a
        /// NullReferenceException.
        /// </summary>
        private List<clsFolderList> _folderList;

        public List<clsFolderList> FolderList
        {
            get { return _folderList; }
            set { _folderList = value; }
        }

        private TreeNode _treeNode;

        /// <summary>
        /// Holds a reference to a TreeNode only; storing it here neither adds the node to a tree
        /// nor removes it from one.
        /// </summary>
        public TreeNode treeNode
        {
            get { return _treeNode; }
            set { _treeNode = value; }
        }

        private string _treeNodePath;

        public string treeNodePath
        {
            get { return _treeNodePath; }
            set { _treeNodePath = value; }
        }

        private string _mailbox;

        public string Mailbox
        {
            get { return _mailbox; }
            set { _mailbox = value; }
        }

        private string _status;

        public string Status
        {
            get { return _status; }
            set { _status = value; }
        }        
    }

    /// <summary>
    /// Ties a tree node to its tree path, root path and folder name, plus the messages and headers
    /// gathered for it; type is a free-form string that nothing here validates.
    /// </summary>
    public class folder_tree_node
    {
        private string _treePath;

        public string TreePath
        {
            get { return _treePath; }
            set { _treePath = value; }
        }

        private string _rootPath;

        public string rootPath
        {
            get { return _rootPath; }
            set { _rootPath = value; }
        }

        private string _folderName;

        public string folder_name
        {
            get { return _folderName; }
            set { _folderName = value; }
        }

        private TreeNode _currentNode;

        public TreeNode currentNode
        {
            get { return _currentNode; }
            set { _currentNode = value; }
        }

        private string _type;

        public string type
        {
            get { return _type; }
            set { _type = value; }
        }

        /// <summary>
        /// MessageList and MessageHeaderList are separate lists, and nothing here keeps them the
        /// same length or in the same order.
        /// </summary>
        private List<Mime> _messageList;

        public List<Mime> MessageList
        {
            get { return _messageList; }
            set { _messageList = value; }
        }

        private List<clsMessageHeader> _messageHeaderList;

        public List<clsMessageHeader> MessageHeaderList
        {
            get { return _messageHeaderList; }
            set { _messageHeaderList = value; }
        }
    }

    /// <summary>
    /// Pairs a PST FolderInfo with the tree node that shows it, its full path and the messages and
    /// headers read from it.
    /// </summary>
    public class clsFolderList
    {
        private FolderInfo _folderInfo;
        
        public FolderInfo folderInfo
        {
            get { return _folderInfo; }
            set { _folderInfo = value; }
        }

        private TreeNode _treeNode;

        public TreeNode TreeNode
        {
            get { return _treeNode; }
            set { _treeNode = value; }
        }

        private string _fullPath;

        public string FullPath
        {
            get { return _fullPath; }
            set { _fullPath = value; }
        }

        private List<Mime> _messageList;

        public List<Mime> MessageList
        {
            get { return _messageList; }
            set { _messageList = value; }
        }

        private List<clsMessageHeader> _messageHeaderList;

        public List<clsMessageHeader> MessageHeaderList
        {
            get { return _messageHeaderList; }
            set { _messageHeaderList = value; }
        }

        /// <summary>
        /// A stored number that callers set; it is not derived from MessageList, so it can differ
        /// from MessageList.Count unless callers keep the two in step.
        /// </summary>
        private int _messageCount;

        public int messageCount
        {
            get { return _messageCount; }
            set { _messageCount = value; }
        }
    }

    /// <summary>
    /// One message's header fields held as flat values, alongside the Mime object they describe.
    /// </summary>
    public class clsMessageHeader
    {
        /// <summary>
        /// Nothing here assigns or checks this number, so duplicates are possible if callers reuse
        /// values.
        /// </summary>
        private int _no;

        public int no
        {
            get { return _no; }
            set { _no = value; }
        }

        private string _cPath;

        public string cPath
        {
            get { return _cPath; }
            set { _cPath = value; }
        }

        /// <summary>
        /// Att and Mail are plain flags that start as false; no rule here ties them to the message
        /// content.
        /// </summary>
        private bool _att;

        public bool Att
        {
            get { return _att; }
            set { _att = value; }
        }

        private bool _mail;

        public bool Mail
        {
            get { return _mail; }
            set { _mail = value; }
        }

        private string _from;

        public string From
        {
            get { return _from; }
            set { _from = value; }
        }

        private string _subject;

        public string Subject
        {
            get { return _subject; }
            set { _subject = value; }
        }

        /// <summary>
        /// Date is kept as a string, so sorting by it orders the text rather than the moment in
        /// time.
        /// </summary>
        private string _date;

        public string Date
        {
            get { return _date; }
            set { _date = value; }
        }

        private Mime _mimeData;

        public Mime mimedata
        {
            get { return _mimeData; }
            set { _mimeData = value; }
        }

        private string _to;

        /// <summary>
        /// szTo, szBcc and szCc each hold recipient text as one string; no splitting into addresses
        /// or validation happens here.
        /// </summary>
        public string szTo
        {
            get { return _to; }
            set { _to = value; }
        }

        private string _bcc;

        public string szBcc
        {
            get { return _bcc; }
            set { _bcc = value; }
        }

        private string _cc;

        public string szCc
        {
            get { return _cc; }
            set { _cc = value; }
        }

    }

    /// <summary>
    /// Each instance holds one file name and one file path.
    /// </summary>
    public class AttachmentList
    {
        private string _fileName;

        public string fileName
        {
            get { return _fileName; }
            set { _fileName = value; }
        }

        private string _filePath;

        public string filepath
        {
            get { return _filePath; }
            set { _filePath = value; }
        }
    }

    /// <summary>
    /// Ten string fields, all null until set; the URL properties hold text only, and nothing here
    /// checks their format.
    /// </summary>
    public class Product
    {
        private string _title;
        private string _version;
        private string _buyUrl;
        private string _sales;
        private string _support;
        private string _helpUrl;
        private string _supportUrl;
        private string _aboutUrl;
        private string _contactUrl;
        private string _demoUrl;

        public string pd_title
        {
            get { return _title; }
            set { _title = value; }
        }

        public string pd_version
        {
            get { return _version; }
            set { _version = value; }
        }

        public string pd_buyurl
        {
            get { return _buyUrl; }
            set { _buyUrl = value; }
        }

        public string pd_sales
        {
            get { return _sales; }
            set { _sales = value; }
        }

        public string pd_support
        {
            get { return _support; }
            set { _support = value; }
        }

        public string pd_helpurl
        {
            get { return _helpUrl; }
            set { _helpUrl = value; }
        }

        public string pd_support_url
        {
            get { return _supportUrl; }
            set { _supportUrl = value; }
        }

        public string pd_about_url
        {
            get { return _aboutUrl; }
            set { _aboutUrl = value; }
        }

        public string pd_contact_url
        {
            get { return _contactUrl; }
            set { _contactUrl = value; }
        }

        public string pd_demo_url
        {
            get { return _demoUrl; }
            set { _demoUrl = value; }
        }
    }

    /// <summary>
    /// Pairs a folder path with a running count of saved messages; long allows counts beyond
    /// int.MaxValue.
    /// </summary>
    public class savingLogProgress
    {
        private string _folderPath;
        public string folder_path
        {
            get { return _folderPath; }
            set { _folderPath = value; }
        }
        private long _savedMessageCount;
        public long saved_message_count
        {
            get { return _savedMessageCount; }
            set { _savedMessageCount = value; }
        }
    }

    /// <summary>
    /// One export choice: an option string, its description text and a checked flag that starts as
    /// false.
    /// </summary>
    public class ExportDataOption
    {
        private string _exportOption;

        public string ExportOption
        {
            get { return _exportOption; }
            set { _exportOption = value; }
        }

        private string _exportDesc;

        public string ExportDesc
        {
            get { return _exportDesc; }
            set { _exportDesc = value; }
        }

        private bool _exportCheck;
        public bool exportcheck
        {
            get { return _exportCheck; }
            set { _exportCheck = value; }
        }
    }
}
