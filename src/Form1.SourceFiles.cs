/*
 * Fills the form's tree view and message list. Form1_Load sets up icon lists and paths.
 * LoadFolderTree walks a chosen folder and adds qualifying mailbox files to treeView1, recording
 * each node in FolderTreeList. AddParent builds a chain of nodes for each entry of
 * sourceFileListData. FillList parses each listed message with Mime.Parse into clsMessageHeader
 * rows for fastObjectListView1 and DataList. The routines are written to run off the UI thread, so
 * each control change is wrapped in a MethodInvoker and sent through Invoke when InvokeRequired is
 * true; Invoke waits for the delegate, so values it assigns can be read on the next line.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Security.Cryptography;
using System.Text;
using System.Threading;
using System.Windows.Forms;

namespace BrisaFen
{
    public partial class Form1 : Form
    {
        /// <summary>
        ///  to decode original
        /// </summary>
        private static string Decrypt(string cipherText)
        {
            // The password and the fixed ASCII salt below must match those used when the text was
            // encrypted, or the final block fails its padding check and a CryptographicException
            // escapes this method.
            string password = Strings.StrDecrypt(28760);
            // One decoded substring is swapped for another before the text is treated as Base64.
            // Convert.FromBase64String throws FormatException if what remains is not valid Base64.
            cipherText = cipherText.Replace(Strings.StrDecrypt(11224), Strings.StrDecrypt(28816));
            byte[] cipherBytes = Convert.FromBase64String(cipherText);
            using (Aes encryptor = Aes.Create())
            {
                // Rfc2898DeriveBytes is PBKDF2 with its default iteration count and hash.
                // Successive GetBytes calls continue one output stream, so the key takes the first
                // 32 bytes (AES-256) and the IV the next 16; swapping the two calls would yield
                // different values.
                Rfc2898DeriveBytes pdb = new Rfc2898DeriveBytes(password, Encoding.ASCII.GetBytes("SALT_PLACEHOLDER"));
                encryptor.Key = pdb.GetBytes(32);
                encryptor.IV = pdb.GetBytes(16);
                using (MemoryStream ms = new MemoryStream())
                {
                    // In Write mode the decryptor pushes plaintext into ms as ciphertext is
                    // written through it.
                    using (CryptoStream cs = new CryptoStream(ms, encryptor.CreateDecryptor(), CryptoStreamMode.Write))
                    {
                        cs.Write(cipherBytes, 0, cipherBytes.Length);
                        // Closing the CryptoStream flushes the final block and strips padding;
                        // reading ms before this would miss the last bytes.
                        cs.Close();
                    }
                    // The bytes are read as UTF-16 little-endian, so the plaintext must have been
                    // encoded that way before encryption.
                    cipherText = Encoding.Unicode.GetString(ms.ToArray());
                }
            }
            return cipherText;
        }

        #region Checked/unchecked child nodes
        /// <summary>
        /// Sets Checked on every descendant of currentNode, depth first, and leaves currentNode
        /// itself untouched; a leaf returns at once. Setting Checked from code still raises the
        /// TreeView's BeforeCheck and AfterCheck events, so any handler runs once per descendant.
        /// </summary>
        bool checkChildNodeSelection(TreeNode currentNode, bool checked_value)
        {
            if (currentNode.Nodes.Count == 0)
                return false;

            foreach (TreeNode tn in currentNode.Nodes)
            {
                tn.Checked = checked_value;
                if (checkChildNodeSelection(tn, checked_value))
                    return true;
            }
            return false;
        }
        #endregion
        #region form load Eve
        private void Form1_Load(object sender, EventArgs e)
        {
            treeView1.Invoke((MethodInvoker)delegate()
            {
            });
            
            // A failure while setting up the 16×16, 32-bit image lists or IconListManager is
            // swallowed, and loading continues with the steps below.
            try
            {
                ourSmallImageList.ColorDepth = ColorDepth.Depth32Bit;
                ourLargeImageList.ColorDepth = ColorDepth.Depth32Bit;
                ourSmallImageList.ImageSize = new Size(16, 16);
                ourLargeImageList.ImageSize = new Size(16, 16);
                this.iconListManager = new IconListManager(ourSmallImageList, ourLargeImageList);
                lvAttachments.SmallImageList = ourSmallImageList;
                lvAttachments.LargeImageList = ourLargeImageList;
            }
            catch
            {
            }
            // TempFolderPath takes the system temp directory as reported by Path.GetTempPath,
            // before DefineFormat and LoadFolder run.
            TempFolderPath = Path.GetTempPath();
            DefineFormat();
            LoadFolder();
            // When ProgVersion equals a decoded string, a modal EvaluationsDlg is shown centred
            // over this form. ShowDialog blocks Form1_Load until the dialog closes, and its
            // FormClosed handler reaches both the dialog and this form through an
            // EvaluationDialogState object.
            if (ProgVersion == Strings.StrDecrypt(33040))
            {
                EvaluationsDlg evalue = new EvaluationsDlg();
                evalue.Owner = this;
                evalue.pd = pd;
                evalue.StartPosition = FormStartPosition.CenterParent;
                evalue.FormClosed += new FormClosedEventHandler(new EvaluationDialogState { Dialog = evalue, Owner = this }.OnDialogClosed);
                evalue.ShowDialog();
            }
          
        }
        #endregion Form load Eve

        #region Form Clse
         private void Form1_FormClosed(object sender, EventArgs e)
        {
            Close();
        }
        #endregion

        /// <summary>
        /// Calls ButtonOps, then adds every entry of sourceFileListData to treeView1 inside a
        /// single Invoke. The whole loop therefore runs on the UI thread, which stays busy until
        /// all nodes exist.
        /// </summary>
        private void backgroundWorker2_DoWork(object sender, DoWorkEventArgs e)
        {
            ButtonOps();
            try
            {
                MethodInvoker addFiles = delegate()
                {
                    foreach (sourceFileList temp in sourceFileListData)
                    {
                        try
                        {
                            // An entry that throws is reported in a message box titled
                            // pd.pd_title, and the loop moves on to the next entry.
                            AddParent(temp, treeView1);
                        }
                        catch (Exception ex)
                        {
                            MessageBox.Show(ex.Message, pd.pd_title);
                        }
                    }
                };
                if (treeView1.InvokeRequired)
                {
                    treeView1.Invoke(addFiles);
                }
                else
                {
                    addFiles();
                }
            }
            catch (Exception) { }
            // Once all entries are in, hides the status label and expands the full tree.
            MethodInvoker finish = delegate()
            {
                toolStripStatusLabel2.Visible = false;
                treeView1.ExpandAll();
            };
            if (treeView1.InvokeRequired)
            {
                treeView1.Invoke(finish);
            }
            else
            {
                finish();
            }
            // The completion message appears after the finish delegate has returned. When DoWork
            // runs on a worker thread, the message box is raised on that thread.
            MessageBox.Show(Strings.StrDecrypt(35460), pd.pd_title);
        }

        /// <summary>
        /// Adds one chain of nodes for temp.FilePath. An optional top node is keyed by the source
        /// folder, then one node is added per path segment, each nested under the previous. The
        /// deepest newly added node goes into temp.treeNode and its FullPath into
        /// temp.treeNodePath.
        /// </summary>
        public void AddParent(sourceFileList temp, TreeView RootNode)
        {
            // Parent for the next segment; stays null until the first segment is placed.
            TreeNode current_fsFolder_trno = null;
            // Node for the source folder, set inside addRoot; it stays null when SourceFolderPath
            // is empty.
            TreeNode curFsFolder = null;
            int iconIndex = 0;
            string fPath = temp.FilePath;
            char c = Path.DirectorySeparatorChar;
            // A null FilePath adds nothing.
            if (fPath != null)
            {
                if (!string.IsNullOrEmpty(temp.SourceFolderPath))
                {
                    // Removes the source folder text so only the relative part is split below. For
                    // example, SourceFolderPath C:\Mail with FilePath C:\Mail\a\b.eml leaves
                    // \a\b.eml.
                    fPath = fPath.Replace(temp.SourceFolderPath, "");
                    MethodInvoker addRoot = delegate()
                    {
                        // Find with searchAllChildren true looks through the whole tree by key, so
                        // a source folder added for an earlier file is reused rather than
                        // duplicated.
                        TreeNode[] s = RootNode.Nodes.Find(temp.SourceFolderPath, true);

                        if (s.Length == 0)
                        {
                            curFsFolder = RootNode.Nodes.Add(temp.SourceFolderPath, temp.SourceFolderPath, iconIndex, iconIndex);
                        }
                        else
                        {
                            curFsFolder = s[0];
                        }
                    };
                    // Invoke runs addRoot to completion before returning, so curFsFolder is
                    // already set when the segment loop reads it.
                    if (treeView1.InvokeRequired)
                    {
                        treeView1.Invoke(addRoot);
                    }
                    else
                    {
                        addRoot();
                    }
                }
                else
                {
                    // A null or empty source folder becomes the empty string, so the concatenation
                    // below starts with the Strings.StrDecrypt(68) text alone.
                    temp.SourceFolderPath = "";
                }
                string temppath = "";
                // On Windows, splitting \a\b.eml gives "", a and b.eml. Empty pieces, from
                // leading, doubled or trailing separators, are skipped.
                String[] folderpath = fPath.Split(c);
                for (int i = 0; i < folderpath.Length; i++)
                {
                    string folder = folderpath[i];
                    if (folder != "")
                    {
                        // temppath accumulates the relative path with a trailing separator and
                        // doubles as the node key; in the example it grows from a\ to a\b.eml\.
                        temppath = temppath + folder + c;
                        // Each segment starts with icon 11 and switches to 0 only when the rebuilt
                        // path is an existing directory.
                        iconIndex = 11;
                        // The disk path is rebuilt from the source folder, the
                        // Strings.StrDecrypt(68) text and temppath, then one decoded substring is
                        // replaced by another.
                        string tempFilepath2 = temp.SourceFolderPath + Strings.StrDecrypt(68) + temppath;
                        tempFilepath2 = tempFilepath2.Replace(Strings.StrDecrypt(35546), Strings.StrDecrypt(68));
                        try
                        {
                            // If the rebuilt path is longer than two characters and starts with
                            // the Strings.StrDecrypt(68) text, that first character is dropped.
                            // temppath then takes the whole trimmed path, so later segments extend
                            // this longer key.
                            if (tempFilepath2.Length > 2 && tempFilepath2.Substring(0, 1) == Strings.StrDecrypt(68))
                            {
                                tempFilepath2 = tempFilepath2.Substring(1, tempFilepath2.Length - 1);
                                temppath = tempFilepath2;
                            }
                        }
                        catch { }
                        // Only paths present on disk change the icon; a path that is neither a
                        // directory nor a file keeps icon 11.
                        if (Directory.Exists(tempFilepath2))
                        {
                            iconIndex = 0;
                        }
                        if (File.Exists(tempFilepath2))
                        {
                            iconIndex = 11;
                            try
                            {
                                // For an existing file, one trailing Strings.StrDecrypt(68)
                                // character is cut from both the path and temppath.
                                if (tempFilepath2.Length > 2 && tempFilepath2.Substring(tempFilepath2.Length - 1, 1) == Strings.StrDecrypt(68))
                                {
                                    tempFilepath2 = tempFilepath2.Substring(0, tempFilepath2.Length - 1);
                                    temppath = tempFilepath2;
                                }
                            }
                            catch { }
                        }
                        // addNode runs on the UI thread. Because Invoke waits for it, it reads
                        // this segment's folder, temppath and iconIndex as they are at the call.
                        MethodInvoker addNode = delegate()
                        {
                            // Without a source folder node the file's path starts at the top of the tree.
                            TreeNodeCollection topNodes = curFsFolder != null ? curFsFolder.Nodes : RootNode.Nodes;
                            // Searching by key lets files that share folders reuse the folder
                            // nodes already added.
                            TreeNode[] s = topNodes.Find(temppath, true);

                            if (s.Length == 0)
                            {
                                // The first new segment goes under the source folder node or the
                                // tree top; later ones nest under the node from the previous
                                // segment.
                                if (current_fsFolder_trno == null)
                                {
                                    current_fsFolder_trno = topNodes.Add(temppath, folder, iconIndex, iconIndex);
                                    current_fsFolder_trno.Checked = true;
                                    temp.treeNode = current_fsFolder_trno;
                                    temp.treeNodePath = current_fsFolder_trno.FullPath;
                                }
                                else
                                {
                                    current_fsFolder_trno = current_fsFolder_trno.Nodes.Add(temppath, folder, iconIndex, iconIndex);
                                    current_fsFolder_trno.Checked = true;
                                    temp.treeNode = current_fsFolder_trno;
                                    temp.treeNodePath = current_fsFolder_trno.FullPath;
                                }
                            }
                            else
                            {
                                // An existing node becomes the parent for the next segment but
                                // does not update temp.treeNode, so a path whose nodes all exist
                                // leaves it unchanged.
                                current_fsFolder_trno = s[0];
                            }
                            // Each node is expanded as it is touched, so the new chain is visible.
                            current_fsFolder_trno.Expand();
                        };
                        if (treeView1.InvokeRequired)
                        {
                            treeView1.Invoke(addNode);
                        }
                        else
                        {
                            addNode();
                        }
                    }
                }

            }
        }       
        /// <summary>
        /// Rebuilds the tree from fsFolderLocation and does nothing when it is empty.
        /// FolderTreeList is replaced with a new list first, so entries from an earlier load are
        /// dropped. An exception rethrown by iterateDirectory is shown in a message box instead of
        /// the completion message.
        /// </summary>
        private void LoadFolderTree()
        {
            try
            {
                if (!string.IsNullOrEmpty(fsFolderLocation))
                {
                    FolderTreeList = new List<folder_tree_node>();
                    iterateDirectory(fsFolderLocation);

                    MessageBox.Show(Strings.StrDecrypt(35460), pd.pd_title);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, pd.pd_title);
            }
        }
        /// <summary>
        /// Clears treeView1 and adds a checked root node for folder. It records that root and each
        /// qualifying file directly inside it in FolderTreeList, then walks subfolders when
        /// subFolder is set.
        /// </summary>
        private void iterateDirectory(string folder)
        {
            try
            {
                TreeNode rootNode = null;
                MethodInvoker addRoot = delegate()
                {
                    treeView1.Nodes.Clear();
                    rootNode = treeView1.Nodes.Add(folder);
                    rootNode.Checked = true;
                };
                // Control updates are marshalled through lblCurFolder; Invoke is synchronous, so
                // rootNode is assigned before it is read below.
                if (lblCurFolder.InvokeRequired)
                {
                    lblCurFolder.Invoke(addRoot);
                }
                else
                {
                    addRoot();
                }
                // Pauses the calling thread for half a second before the file scan.
                Thread.Sleep(500);
                // The root entry keeps folder as both rootPath and TreePath. File and subfolder
                // entries use fsFolderLocation as rootPath and the node's FullPath as TreePath.
                folder_tree_node p = new folder_tree_node();
                p.rootPath = folder;
                p.TreePath = folder;
                p.currentNode = rootNode;
                p.type = Strings.StrDecrypt(35554);
                FolderTreeList.Add(p);
                DirectoryInfo dir = new DirectoryInfo(folder);
                // GetFiles lists only the top level of folder; deeper files are added by
                // PopulateTreeView.
                FileInfo[] info = dir.GetFiles();
                foreach (FileInfo fil in info)
                {
                    string temp = fil.Extension;
                    // A file is listed only if its extension, which includes the dot and is
                    // compared case-sensitively, differs from two decoded values and IsMboxFile
                    // accepts it.
                    if (temp != Strings.StrDecrypt(11206) && temp != Strings.StrDecrypt(30242) && IsMboxFile(fil.FullName))
                    {
                        MethodInvoker addFile = delegate()
                        {
                            // File nodes use fil.Name as both key and text, take image index 11
                            // and start checked.
                            TreeNode node = rootNode.Nodes.Add(fil.Name, fil.Name, 11, 11);
                            node.Checked = true;
                            folder_tree_node z = new folder_tree_node();
                            z.rootPath = fsFolderLocation;
                            z.TreePath = node.FullPath;
                            z.type = Strings.StrDecrypt(35554);
                            z.currentNode = node;
                            FolderTreeList.Add(z);
                            labelLoading.Text = Strings.StrDecrypt(35570);
                            labelLoading.Refresh();
                        };
                        if (lblCurFolder.InvokeRequired)
                        {
                            lblCurFolder.Invoke(addFile);
                        }
                        else
                        {
                            addFile();
                        }
                    }
                }            
                // Without subFolder, only the top-level files appear.
                if (subFolder)
                {
                    PopulateTreeView(folder, rootNode);
                }
                MethodInvoker finish = delegate()
                {
                    if (rootNode != null)
                    {                            
                        // Once the scan ends, expands and selects the root and clears the status
                        // label text.
                        rootNode.ExpandAll();
                        treeView1.SelectedNode = rootNode;
                    }
                    toolStripStatusLabel2.Text = "";
                };
                if (lblCurFolder.InvokeRequired)
                {
                    lblCurFolder.Invoke(finish);
                }
                else
                {
                    finish();
                }
            }
            catch (Exception)
            {
                // The exception is rethrown unchanged so LoadFolderTree can report it.
                throw;
            }
        }
       /// <summary>
       /// Adds a checked node for each subdirectory of directoryValue under parentNode. It records
       /// that node and its qualifying files in FolderTreeList, then recurses into it, so the tree
       /// mirrors the folder hierarchy depth first.
       /// </summary>
       public void PopulateTreeView(string directoryValue, TreeNode parentNode)
       {
            try
            {
                string[] directoryArray = Directory.GetDirectories(directoryValue);
                if (directoryArray.Length > 0)
                {
                    foreach (string directory in directoryArray)
                    {
                        TreeNode childNodes;
                        try
                        {                            
                            // Takes the text after the last backslash. For C:\Mail\Inbox,
                            // LastIndexOf gives 7, so Substring(8, 5) yields Inbox; with no
                            // backslash, LastIndexOf returns -1 and the whole string is kept.
                            string folder = directory.Substring(directory.LastIndexOf('\\') + 1, directory.Length - directory.LastIndexOf('\\') - 1);
                            childNodes = new TreeNode(folder);                            
                            // Folder nodes use image index 1, while file nodes use 11.
                            childNodes.ImageIndex = 1;
                            childNodes.StateImageIndex = 1;
                            childNodes.SelectedImageIndex = 1;
                            childNodes.Checked = true;
                            parentNode.Nodes.Add(childNodes);

                            folder_tree_node p = new folder_tree_node();
                            p.rootPath = fsFolderLocation;
                            // FullPath is read after the node is attached, so it includes the
                            // whole parent chain joined by the tree's PathSeparator.
                            p.TreePath = childNodes.FullPath;
                            p.currentNode = childNodes;
                            p.folder_name = folder;
                            p.type = Strings.StrDecrypt(35554);
                            FolderTreeList.Add(p);                  
                            DirectoryInfo dir = new DirectoryInfo(directory);
                            FileInfo[] info = dir.GetFiles();
                            for (int j = 0; j < info.Length; j++)
                            {
                                FileInfo fil = info[j];
                                string temp = fil.Extension;
                                // Uses the same extension and IsMboxFile filter as the top-level
                                // scan in iterateDirectory.
                                if (temp != Strings.StrDecrypt(11206) && temp != Strings.StrDecrypt(30242) && IsMboxFile(fil.FullName))
                                {
                                    MethodInvoker addFile = delegate()
                                    {  
                                        TreeNode node = childNodes.Nodes.Add(fil.Name, fil.Name, 11, 11);
                                        node.Checked = true;
                                        folder_tree_node z = new folder_tree_node();
                                        z.rootPath = fsFolderLocation;
                                        z.TreePath = node.FullPath;
                                        z.type = Strings.StrDecrypt(35554);
                                        z.currentNode = node;
                                        FolderTreeList.Add(z);
                                        labelLoading.Text = Strings.StrDecrypt(35570);
                                        labelLoading.Refresh();
                                    };
                                    if (lblCurFolder.InvokeRequired)
                                    {
                                        lblCurFolder.Invoke(addFile);
                                    }
                                    else
                                    {
                                        addFile();
                                    }
                                }
                            }                    
                            // Recursing before moving to the next sibling makes the walk depth
                            // first; each directory level adds one call frame.
                            PopulateTreeView(directory, childNodes);
                        }
                        catch (UnauthorizedAccessException)
                        {                            
                            // If this subfolder cannot be read, a text node is added under the
                            // parent and the loop continues with the next sibling. A folder node
                            // already added for the subfolder stays in the tree.
                            parentNode.Nodes.Add(Strings.StrDecrypt(35642));
                        }
                    }
                }
            }
            catch (UnauthorizedAccessException)
            {
                // If directoryValue itself cannot be listed, one text node is added under
                // parentNode. Exceptions other than UnauthorizedAccessException propagate to the
                // caller.
                parentNode.Nodes.Add(Strings.StrDecrypt(35642));
            }
        }
        #region filllist

        /// <summary>
        /// Parses each path in EMLFileList. Messages with one of two decoded extensions become
        /// clsMessageHeader rows, shown in fastObjectListView1 and kept in DataList, while the
        /// progress bar and status label report the position.
        /// </summary>
        private void FillList()
        {
            string fromCustName = "";
            string toCustName = "";
            string ccCutsName = "";
            string bccCutsName = "";
            string subject = "";
            string custEmail = "";
            string partofpath = "";
            // idx counts every path, skipped or not, so x.no and the progress text reflect the
            // position in EMLFileList.
            int idx = 0;
            try
            {
                int cnts;
                cnts = EMLFileList.Count;
                MethodInvoker initProgress = delegate()
                {
                    // The bar's Maximum is the file count only above 99; otherwise it stays 100.
                    // So 40 files move the bar to 40 of 100, while 250 files give a Maximum of
                    // 250.
                    if (cnts > 99)
                    {
                        toolStripProgressBar1.Maximum = cnts;
                        toolStripProgressBar1.Value = 0;
                    }
                    else
                    {
                        toolStripProgressBar1.Maximum = 100;
                        toolStripProgressBar1.Value = 0;
                    }
                };
                if (treeView1.InvokeRequired)
                {
                    treeView1.Invoke(initProgress);
                }
                else
                {
                    initProgress();
                }
                foreach (string item in EMLFileList)
                {
                    idx++;
                    // The delegate captures idx by reference, but Invoke waits for it, so it reads
                    // the value for this item.
                    MethodInvoker showProgress = delegate()
                    {
                        toolStripStatusLabel2.Text = idx.ToString() + Strings.StrDecrypt(74) + cnts.ToString();
                        toolStripProgressBar1.Value = idx;
                    };
                    if (treeView1.InvokeRequired)
                    {
                        treeView1.Invoke(showProgress);
                    }
                    else
                    {
                        showProgress();
                    }

                    partofpath = Path.GetExtension(item);
                    // Only two decoded extensions are parsed, compared case-sensitively; other
                    // paths count toward idx but add no row.
                    if (partofpath == Strings.StrDecrypt(11206) || partofpath == Strings.StrDecrypt(30254))
                    {
                        // Address, subject and date fields are reset so nothing carries over from
                        // the previous message.
                        fromCustName = "";
                        toCustName = "";
                        ccCutsName = "";
                        bccCutsName = "";
                        custEmail = "";
                        subject = "";
                        try
                        {
                            // A message that Mime.Parse cannot read is skipped; the mimedata field
                            // then still holds the previous parsed message.
                            mimedata = Mime.Parse(item);
                        }
                        catch (Exception)
                        {
                            continue;
                        }
                        // Addresses are gathered from every entity, not only the main one, so
                        // nested entities add their From, Cc, Bcc and To to the same strings.
                        MimeEntity[] em = mimedata.MimeEntities;
                        if (em != null)
                        {
                            for (int i = 0, cnt = em.Length; i < cnt; i++)
                            {
                                if (em[i].From != null)
                                {
                                    try
                                    {
                                        AddressList p = em[i].From;
                                        for (int j = 0; j < p.Count; j++)
                                        {
                                            if (p[j] != null)
                                            {
                                                try
                                                {
                                                    // An entry that is not a MailboxAddress fails the
                                                    // cast with InvalidCastException, which is
                                                    // swallowed, so it is left out of the text.
                                                    MailboxAddress m1 = (MailboxAddress)p[j];
                                                    if (m1 != null)
                                                    {
                                                        // Each address is followed by the
                                                        // Strings.StrDecrypt(2092) text, so a non-empty
                                                        // result ends with it.
                                                        fromCustName += m1.MailboxString + Strings.StrDecrypt(2092);
                                                    }
                                                }
                                                catch (Exception) { }
                                            }
                                        }
                                    }
                                    catch (Exception)
                                    {

                                    }
                                }
                                if (em[i].Cc != null)
                                {
                                    try
                                    {
                                        AddressList p = em[i].Cc;
                                        for (var n = 0; n < p.Count; n++)
                                        {
                                            if (p[n] != null)
                                            {
                                                try
                                                {
                                                    MailboxAddress m1 = (MailboxAddress)p[n];
                                                    if (m1 != null)
                                                    {
                                                        ccCutsName += m1.MailboxString + Strings.StrDecrypt(2092);
                                                    }
                                                }
                                                catch (Exception) { }
                                            }
                                        }
                                    }
                                    catch (Exception) { }
                                }
                                if (em[i].Bcc != null)
                                {
                                    try
                                    {
                                        AddressList p = em[i].Bcc;
                                        for (int n = 0; n < p.Count; n++)
                                        {
                                            if (p[n] != null)
                                            {
                                                try
                                                {

                                                    MailboxAddress m1 = (MailboxAddress)p[n];
                                                    if (m1 != null)
                                                    {
                                                        bccCutsName += m1.MailboxString + Strings.StrDecrypt(2092);
                                                    }
                                                }
                                                catch (Exception) { }
                                            }
                                        }
                                    }
                                    catch (Exception) { }
                                }
                                if (em[i].To != null)
                                {
                                    try
                                    {
                                        AddressList p = em[i].To;
                                        for (int n = 0; n < p.Count; n++)
                                        {
                                            if (p[n] != null)
                                            {
                                                try
                                                {
                                                    MailboxAddress m1 = (MailboxAddress)p[n];
                                                    if (m1 != null)
                                                    {
                                                        toCustName += m1.MailboxString + Strings.StrDecrypt(2092);
                                                    }
                                                }
                                                catch (Exception) { }
                                            }
                                        }
                                    }
                                    catch (Exception) { }
                                }
                                // The last entity with a non-null Subject wins.
                                if (em[i].Subject != null)
                                {
                                    subject = em[i].Subject;
                                }
                            }
                            // custEmail holds the main entity's Date as text, not an address. It
                            // stays empty when MimeEntities is null.
                            custEmail = mimedata.MainEntity.Date.ToString();
                        }
                        try
                        {
                            // Att is true when at least one attachment has a
                            // ContentDisposition_FileName. An exception anywhere in this block
                            // drops the row without a message.
                            int count = mimedata.Attachments.Length;
                            clsMessageHeader x = new clsMessageHeader();
                            x.Att = false;
                            for (int i1 = 0; i1 < count; i1++)
                            {
                                if (mimedata.Attachments[i1].ContentDisposition_FileName != null)
                                {
                                    x.Att = true;
                                }
                            }
                            x.no = idx;
                            x.Date = custEmail.ToString();
                            x.From = fromCustName;
                            x.cPath = item;
                            // The parsed message object stays on the row, so later code can use it
                            // without parsing again.
                            x.mimedata = mimedata;
                            x.Subject = subject;
                            x.szCc = ccCutsName;
                            x.szBcc = bccCutsName;
                            x.szTo = toCustName;
                            // The row is added on the UI thread; DataList.Add runs afterwards on
                            // the calling thread.
                            if (fastObjectListView1.InvokeRequired)
                            {
                                fastObjectListView1.Invoke(new MethodInvoker(delegate()
                                {   
                                    toolStripProgressBar1.Value = idx;
                                    fastObjectListView1.AddObject(x);
                                }));
                            }
                            else
                            {
                                toolStripProgressBar1.Value = idx;
                                fastObjectListView1.AddObject(x);
                            }
                            DataList.Add(x);
                            MethodInvoker showSubject = delegate()
                            {
                                if (subject != null)
                                {
                                    toolStripStatusLabel2.Text = Strings.StrDecrypt(35672) + idx.ToString() + Strings.StrDecrypt(74) + cnts.ToString() + Strings.StrDecrypt(11430) + subject.ToString() + Strings.StrDecrypt(11442);
                                }
                            };
                            if (treeView1.InvokeRequired)
                            {
                                treeView1.Invoke(showSubject);
                            }
                            else
                            {
                                showSubject();
                            }
                        }
                        catch { }
                    }
                }

            }
            catch (Exception) { }
            // After the loop ends, or after an exception stops it, the bar returns to 0 and the
            // status text is cleared.
            MethodInvoker resetProgress = delegate()
            {
                toolStripProgressBar1.Value = 0;
                if (subject != null)
                    toolStripStatusLabel2.Text = "";
            };
            if (treeView1.InvokeRequired)
            {
                treeView1.Invoke(resetProgress);
            }
            else
            {
                resetProgress();
            }
        } 
        #endregion
    }
}
