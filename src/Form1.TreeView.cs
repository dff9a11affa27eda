using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Text;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace BrisaFen
{
    public partial class Form1 : Form
    {
        private void LoadDataToTreeView(string filepath)
        {
            string from;
            string to;
            string cc;
            string bcc;
            string subject;
            string sz;
            int iLoop = 0;
            from = "";
            to = "";
            cc = "";
            bcc = "";
            subject = "";
            sz = "";
            iLoop = 0;
            try
            {
                DirectoryInfo filedir = new DirectoryInfo(filepath);
                try
                {
                    System.IO.FileInfo[] allfile = filedir.GetFiles();
                    if (treeView1.InvokeRequired)
                    {
                        MethodInvoker F = delegate
                        {
                            if (allfile.Length > 99)
                            {
                                toolStripProgressBar1.Maximum = allfile.Length;
                                toolStripProgressBar1.Value = 0;
                            }
                            else
                            {
                                toolStripProgressBar1.Maximum = 100;
                                toolStripProgressBar1.Value = 0;
                            }
                        };
                        treeView1.Invoke(F);
                    }
                    else if (allfile.Length > 99)
                    {
                        toolStripProgressBar1.Maximum = allfile.Length;
                        toolStripProgressBar1.Value = 0;
                    }
                    else
                    {
                        toolStripProgressBar1.Maximum = 100;
                        toolStripProgressBar1.Value = 0;
                    }
                    foreach (FileInfo fn in allfile)
                    {
                        iLoop = iLoop + 1;
                        if (treeView1.InvokeRequired)
                        {
                            treeView1.Invoke((MethodInvoker)delegate
                            {
                                toolStripStatusLabel2.Text = iLoop.ToString() + "/" + allfile.Length.ToString();
                                toolStripProgressBar1.Value = iLoop;
                            });
                        }
                        else
                        {
                            toolStripStatusLabel2.Text = iLoop.ToString() + "/" + allfile.Length.ToString();
                            toolStripProgressBar1.Value = iLoop;
                        }
                        string ext = fn.Extension;
                        if (ext == ".eml" || ext == ".EML")
                        {
                            from = "";
                            to = "";
                            cc = "";
                            bcc = "";
                            subject = "";
                            sz = "";
                            try
                            {
                                mimedata = Mime.Parse(fn.FullName);
                            }
                            catch (Exception)
                            {
                                continue;
                            }
                            MimeEntity[] entity = mimedata.MimeEntities;
                            if (entity != null)
                            {
                                int mimei;
                                for (mimei = 0; mimei < entity.Length; mimei++)
                                {
                                    if ((entity[mimei].From != null))
                                    {
                                        try
                                        {
                                            //From
                                            AddressList aFromAddress = entity[mimei].From;
                                            for (int iFa = 0; iFa < aFromAddress.Count; iFa++)
                                            {
                                                if ((aFromAddress[iFa] != null))
                                                {
                                                    try
                                                    {
                                                        MailboxAddress aFrom = (MailboxAddress)aFromAddress[iFa];
                                                        if (aFrom != null)
                                                        {
                                                            from += aFrom.MailboxString + ";";
                                                        }
                                                    }
                                                    catch (Exception e)
                                                    {

                                                    }

                                                }
                                            }
                                        }
                                        catch (Exception e)
                                        {

                                        }

                                    }

                                    if ((entity[mimei].Cc != null))
                                    {
                                        try
                                        {
                                            //CC
                                            AddressList aCCAddress = entity[mimei].Cc;
                                            for (int iCCa = 0; iCCa < aCCAddress.Count; iCCa++)
                                            {
                                                if ((aCCAddress[iCCa] != null))
                                                {
                                                    try
                                                    {
                                                        MailboxAddress aCC = (MailboxAddress)aCCAddress[iCCa];
                                                        if (aCC != null)
                                                        {
                                                            cc += aCC.MailboxString + ";";/*增加最后的分号*/
                                                        }
                                                    }
                                                    catch (Exception e)
                                                    {

                                                    }

                                                }
                                            }
                                        }
                                        catch (Exception e)
                                        {

                                        }

                                    }
                                    if ((entity[mimei].Bcc != null))
                                    {
                                        try
                                        {
                                            //BCC
                                            AddressList aBCCAddress = entity[mimei].Bcc;
                                            for (int iBCCa = 0; iBCCa < aBCCAddress.Count; iBCCa++)
                                            {
                                                if ((aBCCAddress[iBCCa] != null))
                                                {
                                                    try
                                                    {
                                                        MailboxAddress aBCC = (MailboxAddress)aBCCAddress[iBCCa];
                                                        if (aBCC != null)
                                                        {
                                                            bcc += aBCC.MailboxString + ";";/*增加最后的分号*/
                                                        }
                                                    }
                                                    catch (Exception e)
                                                    {

                                                    }

                                                }
                                            }
                                        }
                                        catch (Exception e)
                                        {

                                        }

                                    }
                                    if ((entity[mimei].To != null))
                                    {
                                        try
                                        {
                                            //To
                                            AddressList aToAddress = entity[mimei].To;
                                            for (int iTOa = 0; iTOa < aToAddress.Count; iTOa++)
                                            {
                                                if ((aToAddress[iTOa] != null))
                                                {
                                                    try
                                                    {
                                                        MailboxAddress aTo = (MailboxAddress)aToAddress[iTOa];
                                                        if (aTo != null)
                                                        {
                                                            to += aTo.MailboxString + ";";/*增加最后的分号*/
                                                        }
                                                    }
                                                    catch (Exception e)
                                                    {

                                                    }

                                                }
                                            }
                                        }
                                        catch (Exception e)
                                        {

                                        }

                                    }
                                    if ((entity[mimei].Subject != null))
                                    {
                                        subject = entity[mimei].Subject;
                                    }
                                }
                                DateTime aDate = mimedata.MainEntity.Date;
                                sz = mimedata.MainEntity.Date.ToString();
                            }
                            try
                            {
                                clsMessageHeader aMsgM = new clsMessageHeader();
                                int iLog = mimedata.Attachments.Length;
                                aMsgM.Att = false;
                                for (int x = 0; x < iLog; x++)
                                {
                                    if (mimedata.Attachments[x].ContentDisposition_FileName != null)
                                    {
                                        aMsgM.Att = true;
                                    }
                                }
                                aMsgM.no = iLoop;
                                aMsgM.Date = sz.ToString();
                                aMsgM.From = from;
                                aMsgM.cPath = fn.FullName;
                                aMsgM.mimedata = mimedata;
                                aMsgM.Subject = subject;
                                aMsgM.szCc = cc;
                                aMsgM.szBcc = bcc;
                                aMsgM.szTo = to;
                                if (fastObjectListView1.InvokeRequired)
                                {
                                    fastObjectListView1.Invoke((MethodInvoker)delegate
                                    {
                                        toolStripProgressBar1.Value = iLoop;
                                        fastObjectListView1.AddObject(aMsgM);
                                    });
                                }
                                else
                                {
                                    toolStripProgressBar1.Value = iLoop;
                                    fastObjectListView1.AddObject(aMsgM);
                                }
                                DataList.Add(aMsgM);
                                if (treeView1.InvokeRequired)
                                {
                                    treeView1.Invoke((MethodInvoker)delegate
                                    {
                                        if (subject != null)
                                        {
                                            toolStripStatusLabel2.Text = "正在加载第 " + iLoop.ToString() + "/" + allfile.Length.ToString() + " 封邮件 " + subject.ToString() + " 成功...";
                                        }
                                    });
                                }
                                else
                                {
                                    if (subject != null)
                                    {
                                        //获取正在读取第几封邮件
                                        toolStripStatusLabel2.Text = "正在加载第 " + iLoop.ToString() + "/" + allfile.Length.ToString() + " 封邮件 " + subject.ToString() + " 成功...";
                                    }

                                }
                            }
                            catch
                            {
                                continue;
                            }
                        }
                    }
                }
                catch (Exception e)
                {
                    MessageBox.Show(e.Message);
                }
                if (treeView1.InvokeRequired)
                {
                    treeView1.Invoke((MethodInvoker)delegate
                    {
                        toolStripProgressBar1.Value = 0;
                    });
                }
                else
                {
                    toolStripProgressBar1.Value = 0;
                }
            }
            catch (Exception e1)
            {
            }

        }
        private bool IsMboxFile(string fileName)
        {
            try
            {
                System.IO.StreamReader sr = System.IO.File.OpenText(fileName);
                if (sr != null)
                {
                    while (!sr.EndOfStream)
                    {
                        string tedst = sr.ReadLine();
                        if (tedst.Length > 4)
                        {
                            if (tedst.Substring(0, 4) == "From")
                            {
                                sr.Close();
                                return true;
                            }
                        }
                    }
                    sr.Close();
                    return false;
                }
                else
                {
                    return false;
                }

            }
            catch (Exception EA)
            {
                return false;
            }
        }
        /// <summary>
        /// 用来测试当前操作系统是否是64
        /// </summary>
        public static bool IsOS64Bit()
        {
            if (IntPtr.Size == 8 || (IntPtr.Size == 4 && Is32BitProcessOn64BitProcessor()))
                return true;
            else
                return false;
        }
        private static IsWow64ProcessDelegate GetIsWow64ProcessDelegate()
        {
            IntPtr handle = LoadLibrary("kernel32");
            if (handle != IntPtr.Zero)
            {
                IntPtr fnPtr = GetProcAddress(handle, "IsWow64Process");
                if (fnPtr != IntPtr.Zero)
                {
                    return (IsWow64ProcessDelegate)Marshal.GetDelegateForFunctionPointer(fnPtr, typeof(IsWow64ProcessDelegate));
                }
            }
            return null;
        }
        private static bool Is32BitProcessOn64BitProcessor()
        {
            IsWow64ProcessDelegate fnDelegate = GetIsWow64ProcessDelegate();
            if (fnDelegate == null)
            {
                return false;
            }
            bool isWow64;
            bool retVal = fnDelegate.Invoke(Process.GetCurrentProcess().Handle, out isWow64);
            if (retVal == false)
            {
                return false;
            }
            return isWow64;
        }
        public delegate bool IsWow64ProcessDelegate([In] IntPtr handle, [Out] out bool isWow64Process);
        /// <summary>
        /// 取得菜单图标
        /// </summary>
        private int ReturnImageIndex(string text, string conclass)
        {
            int iR = 0;
            if (text == "收件箱" || text == "INBOX")
            {
                iR = 3;
            }
            else if (text == "发件箱" || text == "OUTBOX")
            {
                iR = 12;
            }
            else if (text == "Sent Messages")
            {
                iR = 7;
            }
            else if (text == "已删除邮件")
            {
                iR = 5;
            }
            else if (text == "已发送邮件")
            {
                iR = 4;
            }
            else if (text == "Drafts" || text.Contains("Drafts"))
            {
                iR = 9;
            }
            else if (text == "임시 보관함" || text == "거래처별 보관함" || conclass.Contains("MAPI.Folder.Contacts"))
            {
                iR = 2;
            }
            else if (text == "일정별 보관함" || conclass.Contains("Calendar") || conclass.Contains("MAPI.Folder.Appointment"))
            {
                iR = 1;
            }
            else if (text == "일감별 보관함" || conclass.Contains("MAPI.Folder.Task"))
            {
                iR = 8;
            }
            else if (text == "할일별 보관함" || conclass.Contains("MAPI.Folder.Notes"))
            {
                iR = 6;
            }
            else
            {
                iR = 0;
            }
            return iR;
        }
        private string ReturnImageLableText(string text)
        {
            string sR = "已发送邮件";
            if (text == "收件箱" || text == "INBOX")
            {
                sR = "已发送邮件";
            }
            else if (text == "发件箱" || text == "OUTBOX")
            {
                sR = "已发送邮件";
            }
            else if (text == "Sent Items")
            {
                sR = "已发送邮件";
            }
            else if (text == "Sent Messages")
            {
                sR = "已发送邮件";
            }
            else if (text == "已删除邮件")
            {
                sR = "已发送邮件";
            }
            else if (text == "Drafts")
            {
                sR = "草稿";
            }
            else if (text == "已发送邮件")
            {
                sR = "已发送邮件";
            }
            else if (text == "임시 보관함" || text == "거래처별 보관함" || text.Contains("MAPI.Folder.Contacts"))
            {
                sR = "MAPI.Folder.Contacts";
            }
            else if (text == "일정별 보관함" || text.Contains("Calendar") || text.Contains("MAPI.Folder.Appointment"))
            {
                sR = "Calendar";
            }
            else if (text == "일감별 보관함" || text.Contains("MAPI.Folder.Task"))
            {
                sR = "MAPI.Folder.Task";
            }
            else if (text == "할일별 보관함" || text.Contains("MAPI.Folder.Notes"))
            {
                sR = "MAPI.Folder.Notes";
            }
            else
            {
                sR = "已发送邮件";
            }
            return sR;
        }
        private void AX_Init()
        {
            try
            {
                FileInfo atdX = new FileInfo(Application.StartupPath + "\\BlazeMBOXConverter.exe");
                string apx = atdX.LastWriteTimeUtc.Year.ToString() + atdX.LastWriteTimeUtc.Month.ToString() + atdX.LastWriteTimeUtc.Day.ToString() + atdX.LastWriteTimeUtc.Hour.ToString() + atdX.LastWriteTimeUtc.Minute.ToString() + atdX.LastWriteTimeUtc.Second.ToString();
                apx = apx.Replace("-", "").Replace(".", "").Replace(":", "");
                Aspose.Email.License asD = new Aspose.Email.License();
                string firstMValue = "licensefor.";

                firstMValue = HdkNdIAYgi(firstMValue);
                string secValue = Decrypt(firstMValue);
                var licenXml = new System.IO.MemoryStream(System.Text.Encoding.UTF8.GetBytes(secValue));
                licenXml.Seek(0, System.IO.SeekOrigin.Begin);
                asD.SetLicense(licenXml);
                licenXml.Close();
            }
            catch
            {
            }
        }
        private void toolStripMenuItem8_Click(object sender, EventArgs e)
        {
            try
            {
                BrowseLoadDialog aDs = new BrowseLoadDialog();
                aDs.StartPosition = FormStartPosition.CenterScreen;
                aDs.sourceFileListData = sourceFileListData;
                aDs.pd = pd;
                //处理加载过后的状态操作
                aDs.FormClosed += new FormClosedEventHandler(new BrowseDialogState { Owner = this, Dialog = aDs }.OnBrowseDialogClosed);
                aDs.ShowDialog();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

        }
        private void treeView1_AfterCheck(object sender, TreeViewEventArgs e)
        {
            treeView1.Invoke((MethodInvoker)(BeginTreeUpdate));
            if (e.Node.Checked)
            {
                checkChildNodeSelection(e.Node, true);
            }
            else
            {
                checkChildNodeSelection(e.Node, false);
            }
            treeView1.Invoke((MethodInvoker)(EndTreeUpdate));
            
        }
        private void LoadDataToTreeViewC(string spath)
        {
            if (treeView1.Nodes.Count == 0) { return; }
            treeView1.Nodes.Clear();
            foreach (sourceFileList atf in sourceFileListData)
            {
                FolderList = atf.FolderList;
                var imageid = 10;
                TreeNode tn = treeView1.Nodes.Add(atf.FilePath, atf.FilePath, imageid, imageid);
                foreach (clsFolderList folderL in FolderList)
                {
                    if (spath == "0")
                    {
                        //来源地址为文件夹
                        string temppath = "";//完整的路径
                        TreeNode newChild = null;
                        string currentPath = folderL.FullPath;
                        if (currentPath != null)
                        {
                            currentPath = currentPath.Replace(tn.Text, "");
                            string[] currentpath = currentPath.Split('\\');
                            foreach (string path in currentpath)
                            {
                                if (path != "")
                                {
                                    temppath += path + "\\";
                                    int imageid2 = ReturnImageIndex(path, folderL.folderInfo.ContainerClass);
                                    TreeNode[] foundNo = tn.Nodes.Find(temppath, true);
                                    if (foundNo.Length == 0)
                                    {
                                        if (newChild == null)
                                        {
                                            newChild = tn.Nodes.Add(temppath, path, imageid2, imageid2);
                                        }
                                        else
                                        {
                                            newChild = newChild.Nodes.Add(temppath, path, imageid2, imageid2);
                                        }
                                    }
                                    else
                                    {
                                        newChild = foundNo[0];
                                    }
                                    newChild.Expand();
                                }
                            }
                        }
                    }
                    else if (spath == "note")
                    {
                        //显示邮箱
                        string temppath = "";//完整的路径
                        TreeNode newChild = null;
                        string currentPath = folderL.FullPath;
                        if (currentPath != null && folderL.folderInfo.ContainerClass.ToLower().Contains("note"))
                        {
                            currentPath = currentPath.Replace(tn.Text, "");
                            string[] currentpath = currentPath.Split('\\');
                            foreach (string path in currentpath)
                            {
                                if (path != "")
                                {
                                    temppath += path + "\\";
                                    int imageid2 = ReturnImageIndex(path, folderL.folderInfo.ContainerClass);
                                    TreeNode[] foundNo = tn.Nodes.Find(temppath, true);
                                    if (foundNo.Length == 0)
                                    {
                                        if (newChild == null)
                                        {
                                            newChild = tn.Nodes.Add(temppath, path, imageid2, imageid2);
                                        }
                                        else
                                        {
                                            newChild = newChild.Nodes.Add(temppath, path, imageid2, imageid2);
                                        }
                                    }
                                    else
                                    {
                                        newChild = foundNo[0];
                                    }
                                    newChild.Expand();
                                }
                            }
                        }
                    }
                    else if (spath == "2")
                    {
                        string temppath = "";//完整的路径
                        TreeNode newChild = null;
                        string currentPath = folderL.FullPath;
                        if (currentPath != null && folderL.folderInfo.ContainerClass.ToLower().Contains("appointment"))
                        {
                            currentPath = currentPath.Replace(tn.Text, "");
                            string[] currentpath = currentPath.Split('\\');
                            foreach (string path in currentpath)
                            {
                                if (path != "")
                                {
                                    temppath += path + "\\";
                                    int imageid2 = ReturnImageIndex(path, folderL.folderInfo.ContainerClass);
                                    TreeNode[] foundNo = tn.Nodes.Find(temppath, true);
                                    if (foundNo.Length == 0)
                                    {
                                        if (newChild == null)
                                        {
                                            newChild = tn.Nodes.Add(temppath, path, imageid2, imageid2);
                                        }
                                        else
                                        {
                                            newChild = newChild.Nodes.Add(temppath, path, imageid2, imageid2);
                                        }
                                    }
                                    else
                                    {
                                        newChild = foundNo[0];
                                    }
                                    newChild.Expand();
                                }
                            }
                        }
                    }
                    else if (spath == "5")
                    {
                        //显示任务
                        string temppath = "";//完整的路径
                        TreeNode newChild = null;
                        string currentPath = folderL.FullPath;
                        if (currentPath != null && folderL.folderInfo.ContainerClass.ToLower().Contains("task"))
                        {
                            currentPath = currentPath.Replace(tn.Text, "");
                            string[] currentpath = currentPath.Split('\\');
                            foreach (string path in currentpath)
                            {
                                if (path != "")
                                {
                                    temppath += path + "\\";
                                    int imageid2 = ReturnImageIndex(path, folderL.folderInfo.ContainerClass);
                                    TreeNode[] foundNo = tn.Nodes.Find(temppath, true);
                                    if (foundNo.Length == 0)
                                    {
                                        if (newChild == null)
                                        {
                                            newChild = tn.Nodes.Add(temppath, path, imageid2, imageid2);
                                        }
                                        else
                                        {
                                            newChild = newChild.Nodes.Add(temppath, path, imageid2, imageid2);
                                        }
                                    }
                                    else
                                    {
                                        newChild = foundNo[0];
                                    }
                                    newChild.Expand();
                                }
                            }
                        }
                    }
                    else if (spath == "contacts")
                    {
                        //显示联系人
                        string temppath = "";//完整的路径
                        TreeNode newChild = null;
                        string currentPath = folderL.FullPath;
                        if (currentPath != null && folderL.folderInfo.ContainerClass.ToLower().Contains("contacts"))
                        {
                            currentPath = currentPath.Replace(tn.Text, "");
                            string[] currentpath = currentPath.Split('\\');
                            foreach (string path in currentpath)
                            {
                                if (path != "")
                                {
                                    temppath += path + "\\";
                                    int imageid2 = ReturnImageIndex(path, folderL.folderInfo.ContainerClass);
                                    TreeNode[] foundNo = tn.Nodes.Find(temppath, true);
                                    if (foundNo.Length == 0)
                                    {
                                        if (newChild == null)
                                        {
                                            newChild = tn.Nodes.Add(temppath, path, imageid2, imageid2);
                                        }
                                        else
                                        {
                                            newChild = newChild.Nodes.Add(temppath, path, imageid2, imageid2);
                                        }
                                    }
                                    else
                                    {
                                        newChild = foundNo[0];
                                    }
                                    newChild.Expand();
                                }
                            }
                        }
                    }
                    else if (spath == "mailfolder")
                    {
                        //显示文件夹
                        string temppath = "";//完整的路径
                        TreeNode newChild = null;
                        string currentPath = folderL.FullPath;
                        if (currentPath != null && folderL.folderInfo.ContainerClass.ToLower().Contains("mailfolder"))
                        {
                            currentPath = currentPath.Replace(tn.Text, "");
                            string[] currentpath = currentPath.Split('\\');
                            foreach (string path in currentpath)
                            {
                                if (path != "")
                                {
                                    temppath += path + "\\";
                                    int imageid2 = ReturnImageIndex(path, folderL.folderInfo.ContainerClass);
                                    TreeNode[] foundNo = tn.Nodes.Find(temppath, true);
                                    if (foundNo.Length == 0)
                                    {
                                        if (newChild == null)
                                        {
                                            newChild = tn.Nodes.Add(temppath, path, imageid2, imageid2);
                                        }
                                        else
                                        {
                                            newChild = newChild.Nodes.Add(temppath, path, imageid2, imageid2);
                                        }
                                    }
                                    else
                                    {
                                        newChild = foundNo[0];
                                    }
                                    newChild.Expand();
                                }
                            }
                        }
                    }
                }
            }
        }
    }
}
