/*
 * Holds the main form's static setup and the small state classes its event handlers and UI-thread
 * callbacks run on. Each class keeps a reference to the form (Owner) plus the values one operation
 * needs. The tree builders look a node up by key before adding it, so loading again reuses
 * existing nodes. The root and child builders share one RootNodeBuilder, whose CurrentNode moves
 * one level deeper with each child added. The progress classes share a state object holding
 * Current and FileName, and PrepareProgress must run before ShowCount or ShowFileProgress so the
 * bar's Maximum is already set. The dialog-closed handlers copy results from the closed dialog
 * back onto the form, and when the dialog sets license_revalidate they call zv6NHhYV6o.
 */
using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.IO;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using MRG.Controls.UI;

namespace BrisaFen
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Runs once before any Form1 exists, so PdName holds a fixed default name until
        /// UpdateTitle replaces it.
        /// </summary>
        static Form1()
        {
            PdName = Strings.StrDecrypt(29258);
        }

        /// <summary>
        /// PdName is static, so the value taken from pd here is shared by every Form1 instance. The
        /// caption is PdName, then a fixed string, then D4DRHC8Wa5, then a second fixed string.
        /// </summary>
        private void UpdateTitle()
        {
            PdName = pd.pd_title;
            Text = Form1.PdName + Strings.StrDecrypt(33282) + D4DRHC8Wa5 + Strings.StrDecrypt(33292);
        }

        private void AssignTreeImageList()
        {
            treeView1.ImageList = imageListTree;
        }

        /// <summary>
        /// Must be paired with EndTreeUpdate: the TreeView stops repainting between BeginUpdate and
        /// EndUpdate, so bulk node inserts do not redraw the tree one by one.
        /// </summary>
        private void BeginTreeUpdate()
        {
            treeView1.BeginUpdate();
        }

        private void EndTreeUpdate()
        {
            treeView1.EndUpdate();
        }

        [Serializable]
        private sealed class StaticHandlers
        {
            /// <summary>
            /// A single instance is created in the static constructor; the static delegate fields
            /// below are meant to hold handlers bound to it.
            /// </summary>
            public static readonly Form1.StaticHandlers Instance;

            public static System.Net.Security.RemoteCertificateValidationCallback CertificateValidationCallback;

            public static FormClosedEventHandler FirstClosedHandler;

            public static FormClosedEventHandler SecondClosedHandler;

            public static FormClosedEventHandler ThirdClosedHandler;

            static StaticHandlers()
            {
                Form1.StaticHandlers.Instance = new StaticHandlers();
            }

            /// <summary>
            /// Accepts a server certificate only when the policy check reports no errors. A name
            /// mismatch, a chain error or a missing certificate returns false, and the TLS
            /// handshake then fails.
            /// </summary>
            internal bool ValidateCertificate(object sender, System.Security.Cryptography.X509Certificates.X509Certificate certificate, System.Security.Cryptography.X509Certificates.X509Chain chain, System.Net.Security.SslPolicyErrors sslPolicyErrors)
            {
                return sslPolicyErrors == System.Net.Security.SslPolicyErrors.None;
            }

            internal void OnFirstFormClosed(object sender, FormClosedEventArgs args)
            {
            }

            internal void OnSecondFormClosed(object sender, FormClosedEventArgs args)
            {
            }

            internal void OnThirdFormClosed(object sender, FormClosedEventArgs args)
            {
            }
        }

        private sealed class EvaluationDialogState
        {
            public EvaluationsDlg Dialog;

            public Form1 Owner;

            internal void OnDialogClosed(object sender, FormClosedEventArgs args)
            {
                // Dialog must be set before the close event fires, or this line throws
                // NullReferenceException.
                if (Dialog.license_revalidate)
                {
                    Owner.zv6NHhYV6o();
                }
            }
        }

        private sealed class SourceTreeLoader
        {
            public int ImageIndex;

            public Form1 Owner;

            internal void LoadSourceNodes()
            {
                // Sets ImageIndex to 11, the same index the file nodes further down use.
                ImageIndex = 11;
                // Adds one parent entry per source, in list order. A null sourceFileListData makes
                // the foreach throw.
                foreach (sourceFileList source in Owner.sourceFileListData)
                {
                    Owner.AddParent(source, Owner.treeView1);
                }
            }

            /// <summary>
            /// Meant to run after LoadSourceNodes finishes: it hides the status label and opens
            /// every level of the tree.
            /// </summary>
            internal void HideStatusAndExpand()
            {
                Owner.toolStripStatusLabel2.Visible = false;
                Owner.treeView1.ExpandAll();
            }
        }

        private sealed class RootNodeBuilder
        {
            public TreeView Tree;

            public sourceFileList Source;

            public TreeNode RootNode;

            public int ImageIndex;

            public TreeNode CurrentNode;

            internal void FindOrAddRootNode()
            {
                // Searches the whole tree, children included, using the folder path as the node
                // key. If two sources share a SourceFolderPath, they share one root node.
                TreeNode[] found = Tree.Nodes.Find(Source.SourceFolderPath, true);
                if (found.Length == 0)
                {
                    // The path is both the key and the shown text, so a later Find with the same
                    // path returns this node.
                    RootNode = Tree.Nodes.Add(Source.SourceFolderPath, Source.SourceFolderPath, ImageIndex, ImageIndex);
                    return;
                }
                RootNode = found[0];
            }
        }

        private sealed class ChildNodeKey
        {
            public string NodeKey;

            public Form1.RootNodeBuilder Builder;
        }

        private sealed class ChildNodeBuilder
        {
            public string NodeText;

            public Form1.ChildNodeKey Key;

            internal void FindOrAddChildNode()
            {
                // Looks only inside the current root's subtree, so equal keys under different
                // roots stay separate.
                TreeNode[] found = Key.Builder.RootNode.Nodes.Find(Key.NodeKey, true);
                if (found.Length == 0)
                {
                    // No node has been placed yet for this source, so the first missing segment
                    // attaches directly to the root. For example, with segments A then B, A goes
                    // under the root and B goes under A.
                    if (Key.Builder.CurrentNode == null)
                    {
                        Key.Builder.CurrentNode = Key.Builder.RootNode.Nodes.Add(Key.NodeKey, NodeText, Key.Builder.ImageIndex, Key.Builder.ImageIndex);
                        Key.Builder.CurrentNode.Checked = true;
                        // Only newly created nodes update Source.treeNode and Source.treeNodePath,
                        // so the source ends up pointing at the deepest node created for it. A
                        // segment that was found keeps the existing link.
                        Key.Builder.Source.treeNode = Key.Builder.CurrentNode;
                        Key.Builder.Source.treeNodePath = Key.Builder.CurrentNode.FullPath;
                    }
                    else
                    {
                        Key.Builder.CurrentNode = Key.Builder.CurrentNode.Nodes.Add(Key.NodeKey, NodeText, Key.Builder.ImageIndex, Key.Builder.ImageIndex);
                        Key.Builder.CurrentNode.Checked = true;
                        Key.Builder.Source.treeNode = Key.Builder.CurrentNode;
                        Key.Builder.Source.treeNodePath = Key.Builder.CurrentNode.FullPath;
                    }
                }
                else
                {
                    // The existing node becomes CurrentNode, so the next missing segment is added
                    // under it instead of under the root.
                    Key.Builder.CurrentNode = found[0];
                }
                // Expands every node visited, so the path to the deepest node stays open.
                Key.Builder.CurrentNode.Expand();
            }
        }

        private sealed class FolderTreeState
        {
            public Form1 Owner;

            public string RootText;

            public TreeNode RootNode;

            /// <summary>
            /// Clears every node and creates a single checked root that AddFileNode and ExpandRoot
            /// depend on.
            /// </summary>
            internal void ResetTree()
            {
                Owner.treeView1.Nodes.Clear();
                RootNode = Owner.treeView1.Nodes.Add(RootText);
                RootNode.Checked = true;
            }

            internal void ExpandRoot()
            {
                // The null check lets ExpandRoot run safely even when ResetTree never created a
                // root. The status text is cleared either way.
                if (RootNode != null)
                {
                    RootNode.ExpandAll();
                    Owner.treeView1.SelectedNode = RootNode;
                }
                Owner.toolStripStatusLabel2.Text = "";
            }
        }

        private sealed class FolderFileNode
        {
            public FileInfo File;

            public Form1.FolderTreeState State;

            internal void AddFileNode()
            {
                // The file name is both the key and the text, and 11 is used for both the normal
                // and the selected image.
                TreeNode node = State.RootNode.Nodes.Add(File.Name, File.Name, 11, 11);
                node.Checked = true;
                // Records the scan root and the node's FullPath (built with the TreeView's
                // PathSeparator) in FolderTreeList, so a checked node can later be matched back to
                // its file entry.
                folder_tree_node folderNode = new folder_tree_node();
                folderNode.rootPath = State.Owner.fsFolderLocation;
                folderNode.TreePath = node.FullPath;
                folderNode.type = Strings.StrDecrypt(35554);
                folderNode.currentNode = node;
                State.Owner.FolderTreeList.Add(folderNode);
                State.Owner.labelLoading.Text = Strings.StrDecrypt(35570);
                // Refresh repaints the label immediately instead of waiting for the message loop,
                // which may be busy while files are added.
                State.Owner.labelLoading.Refresh();
            }
        }

        private sealed class SubfolderState
        {
            public TreeNode ParentNode;

            public Form1 Owner;
        }

        private sealed class SubfolderFileNode
        {
            public FileInfo File;

            public Form1.SubfolderState State;

            internal void AddFileNode()
            {
                // Same steps as FolderFileNode.AddFileNode, except the node goes under the chosen
                // ParentNode instead of the single root.
                TreeNode node = State.ParentNode.Nodes.Add(File.Name, File.Name, 11, 11);
                node.Checked = true;
                folder_tree_node folderNode = new folder_tree_node();
                folderNode.rootPath = State.Owner.fsFolderLocation;
                folderNode.TreePath = node.FullPath;
                folderNode.type = Strings.StrDecrypt(35554);
                folderNode.currentNode = node;
                State.Owner.FolderTreeList.Add(folderNode);
                State.Owner.labelLoading.Text = Strings.StrDecrypt(35570);
                State.Owner.labelLoading.Refresh();
            }
        }

        private sealed class ProgressState
        {
            public Form1 Owner;

            public int Current;

            public string FileName;

            internal void ResetProgress()
            {
                Owner.toolStripProgressBar1.Value = 0;
                // The status text is cleared only when a file name was set, which is the only case
                // ShowFileProgress writes it.
                if (FileName != null)
                {
                    Owner.toolStripStatusLabel2.Text = "";
                }
            }
        }

        private sealed class ProgressUpdater
        {
            public int Total;

            public Form1.ProgressState State;

            public MethodInvoker CountInvoker;

            public MethodInvoker FileInvoker;

            internal void PrepareProgress()
            {
                // When there are more than 99 items, Maximum equals Total, so Current maps one to
                // one onto the bar. For example, Total 250 gives Maximum 250. Otherwise Maximum
                // stays 100, so Total 40 ends with the bar at 40 of 100.
                if (Total > 99)
                {
                    State.Owner.fastObjectListView1.ClearObjects();
                    State.Owner.toolStripProgressBar1.Maximum = Total;
                    State.Owner.toolStripProgressBar1.Value = 0;
                    return;
                }
                State.Owner.fastObjectListView1.ClearObjects();
                State.Owner.toolStripProgressBar1.Maximum = 100;
                State.Owner.toolStripProgressBar1.Value = 0;
            }

            internal void ShowCount()
            {
                // Shows Current and Total joined by a fixed separator. Current must stay between 0
                // and Maximum, or setting Value throws ArgumentOutOfRangeException.
                State.Owner.toolStripStatusLabel2.Text = State.Current.ToString() + Strings.StrDecrypt(74) + Total.ToString();
                State.Owner.toolStripProgressBar1.Value = State.Current;
            }

            internal void ShowFileProgress()
            {
                State.Owner.toolStripProgressBar1.Value = State.Current;
                // The file name is added to the status text only when one is set; the bar still
                // advances without it.
                if (State.FileName != null)
                {
                    State.Owner.toolStripStatusLabel2.Text = Strings.StrDecrypt(35672) + State.Current.ToString() + Strings.StrDecrypt(74) + Total.ToString() + Strings.StrDecrypt(11430) + State.FileName.ToString() + Strings.StrDecrypt(11442);
                }
            }
        }

        private sealed class HeaderAdder
        {
            public clsMessageHeader Header;

            public Form1.ProgressUpdater Updater;

            internal void AddHeader()
            {
                // Moves the bar to the current count before adding the header, so the bar keeps
                // pace with the list.
                Updater.State.Owner.toolStripProgressBar1.Value = Updater.State.Current;
                Updater.State.Owner.fastObjectListView1.AddObject(Header);
            }
        }

        private sealed class MailboxProgressState
        {
            public Form1 Owner;

            public int Current;

            public string FileName;

            internal void ResetProgress()
            {
                // Unlike ProgressState.ResetProgress, this leaves the status label text unchanged.
                Owner.toolStripProgressBar1.Value = 0;
            }
        }

        private sealed class MailboxProgressUpdater
        {
            public int Total;

            public Form1.MailboxProgressState State;

            public MethodInvoker CountInvoker;

            public MethodInvoker FileInvoker;

            internal void PrepareProgress()
            {
                // Same scaling as ProgressUpdater.PrepareProgress: Maximum is Total above 99
                // items, and 100 otherwise.
                if (Total > 99)
                {
                    State.Owner.fastObjectListView1.ClearObjects();
                    State.Owner.toolStripProgressBar1.Maximum = Total;
                    State.Owner.toolStripProgressBar1.Value = 0;
                    return;
                }
                State.Owner.fastObjectListView1.ClearObjects();
                State.Owner.toolStripProgressBar1.Maximum = 100;
                State.Owner.toolStripProgressBar1.Value = 0;
            }

            internal void ShowCount()
            {
                State.Owner.toolStripStatusLabel2.Text = State.Current.ToString() + Strings.StrDecrypt(74) + Total.ToString();
                State.Owner.toolStripProgressBar1.Value = State.Current;
            }

            internal void ShowFileProgress()
            {
                State.Owner.toolStripProgressBar1.Value = State.Current;
                if (State.FileName != null)
                {
                    State.Owner.toolStripStatusLabel2.Text = Strings.StrDecrypt(35672) + State.Current.ToString() + Strings.StrDecrypt(74) + Total.ToString() + Strings.StrDecrypt(11430) + State.FileName.ToString() + Strings.StrDecrypt(11442);
                }
            }
        }

        private sealed class MailboxHeaderAdder
        {
            public clsMessageHeader Header;

            public Form1.MailboxProgressUpdater Updater;

            internal void AddHeader()
            {
                // Adds one header to the list view and moves the bar to the count held in the
                // shared mailbox state.
                Updater.State.Owner.toolStripProgressBar1.Value = Updater.State.Current;
                Updater.State.Owner.fastObjectListView1.AddObject(Header);
            }
        }

        private sealed class BrowseDialogState
        {
            public Form1 Owner;

            public BrowseLoadDialog Dialog;

            internal void OnBrowseDialogClosed(object sender, FormClosedEventArgs args)
            {
                // The tree is reloaded only when the dialog exists and was not cancelled; a cancel
                // keeps the current data and tree.
                if (Dialog != null && !Dialog.CancelProcess)
                {
                    Owner.tempPath = Dialog.tempPath;
                    Owner.sourceFileListData = Dialog.sourceFileListData;
                    Owner.treeView1.Nodes.Clear();
                    try
                    {
                        try
                        {
                            // DoWork runs backgroundWorker2_DoWork on a thread-pool thread, so the
                            // close handler returns at once.
                            System.ComponentModel.BackgroundWorker worker = new System.ComponentModel.BackgroundWorker();
                            worker.DoWork += new DoWorkEventHandler(Owner.backgroundWorker2_DoWork);
                            worker.RunWorkerAsync();
                        }
                        catch
                        {
                        }
                        Owner.toolStripStatusLabel2.Text = Strings.StrDecrypt(44816);
                        Owner.toolStripStatusLabel2.Visible = true;
                        // Clears the reference, so a second close event with Dialog null changes
                        // nothing.
                        Dialog = null;
                    }
                    catch
                    {
                    }
                }
            }
        }

        private sealed class LoadingState
        {
            public Form1 Owner;

            public TreeNode SelectedNode;

            internal void BeginLoading()
            {
                // Disabling the tree blocks new selections while a load runs; EndLoading
                // re-enables it, so the two calls must be paired.
                Owner.treeView1.Enabled = false;
                Owner.labelPleaseWait.Visible = true;
                Owner.toolStripStatusLabel2.Visible = true;
                // Saves the node that was selected when loading began, so later steps can use it
                // even if the selection changes.
                SelectedNode = Owner.treeView1.SelectedNode;
                Owner.panelLoading.Visible = true;
                Owner.loadingCircle1.Active = true;
                Owner.fastObjectListView1.ClearObjects();
                Owner.labelLoading.Text = Strings.StrDecrypt(41378);
                Owner.labelLoading.Refresh();
            }

            internal void EndLoading()
            {
                Owner.panelLoading.Visible = false;
                Owner.loadingCircle1.Active = false;
                Owner.treeView1.Enabled = true;
                Owner.toolStripStatusLabel2.Visible = false;
                Owner.toolStripProgressBar1.Value = 0;
                Owner.labelPleaseWait.Visible = false;
            }
        }

        private sealed class HeaderCountUpdater
        {
            public Form1 Owner;

            public clsMessageHeader Header;

            public int Count;

            public MethodInvoker Invoker;

            internal void AddHeaderAndCount()
            {
                // Adds one header, then shows the running Count between two fixed strings. Refresh
                // repaints the label at once.
                Owner.fastObjectListView1.AddObject(Header);
                Owner.labelLoading.Text = Strings.StrDecrypt(41600) + Count.ToString() + Strings.StrDecrypt(41634);
                Owner.labelLoading.Refresh();
            }
        }

        private sealed class LoginDialogState
        {
            public LoginOffice365 LoginDialog;

            public Form1 Owner;

            internal void OnLoginClosed(object sender, FormClosedEventArgs args)
            {
                // Copies the client, mailbox list, user type, user name and connecting thread from
                // the closed login dialog onto the form.
                if (LoginDialog != null)
                {
                    Owner.exchange_client = LoginDialog.exchange_client;
                    Owner.MailBoxList = LoginDialog.MailBoxList;
                    Owner.usertype = LoginDialog.usertype;
                    Owner.defaultusername = LoginDialog.username;
                    Owner.connecting_thread = LoginDialog.connecting_thread;
                    Owner.MailBoxList = LoginDialog.MailBoxList;
                }
                // Drops the dialog reference, so the dialog can be garbage collected.
                LoginDialog = null;
            }
        }

        private sealed class RegistrationDialogState
        {
            public Registration RegistrationDialog;

            public Form1 Owner;

            internal void OnRegistrationClosed(object sender, FormClosedEventArgs args)
            {
                // RegistrationDialog must be set before the close event fires, or this line throws
                // NullReferenceException.
                if (RegistrationDialog.license_revalidate)
                {
                    Owner.zv6NHhYV6o();
                }
            }
        }
    }
}
