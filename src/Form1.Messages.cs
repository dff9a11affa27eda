using Paravit;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;
namespace BrisaFen
{
    public partial class Form1 : Form
    {
        private void outlookBar1_ButtonClick(object sender, OutlookStyleControls.OutlookBar.ButtonClickEventArgs e)
        {
            int btnIndex = outlookBar1.Buttons.IndexOf(e.SelectedButton);

            switch (btnIndex)
            {

                case 0:
                    {
                        ShowPage("MBOX Converter");
                        labelPageTitle.Text = CommonLabel.menu_home;
                        break;
                    }

                case 1:
                    {
                        ShowPage("Dropbox");
                        labelPageTitle.Text = CommonLabel.menu_dropdox_upload;
                        break;
                    }

                case 2:
                    {
                        ShowPage("Box");
                        labelPageTitle.Text = CommonLabel.menu_box_upload;
                        break;
                    }

                case 3:
                    {
                        ShowPage("File Manager");
                        labelPageTitle.Text = CommonLabel.menu_file_manager;
                        break;
                    }

                case 4:
                    {
                        ShowPage("Status");
                        labelPageTitle.Text = CommonLabel.menu_status;
                        break;
                    }

                case 5:
                    {
                        ShowPage("Help");
                        labelPageTitle.Text = CommonLabel.menu_help;
                        break;
                    }

                default:
                    {
                        ShowPage("MBOX Converter");
                        labelPageTitle.Text = CommonLabel.menu_home;
                        break;
                    }
            }

        }

        private void loadMessagesWorker_DoWork(object sender, DoWorkEventArgs args)
        {
            TreeNode treenode = null;
            if (treeView1.InvokeRequired)
            {
                treeView1.Invoke(new MethodInvoker(delegate {
                    labelPleaseWait.Visible = true;
                    labelLoading.Text = CommonLabel.application_processing_loadingemails;
                    labelLoading.Refresh();
                    panelLoading.Visible = true;
                    loadingCircle1.Active = true;
                    treeView1.Enabled = false;
                    treenode = treeView1.SelectedNode;
                    fastObjectListView1.ClearObjects();
                }));                   
            }
            else
            {
                labelPleaseWait.Visible = true;
                labelLoading.Text = CommonLabel.application_processing_loadingemails;
                labelLoading.Refresh();
                panelLoading.Visible = true;
                loadingCircle1.Active = true;
                treeView1.Enabled = false;
                treenode = treeView1.SelectedNode;
                fastObjectListView1.ClearObjects();
            }

            selectedSourceFile = null;

            string valuepath = treenode.FullPath;
            foreach (sourceFileList pstfile in sourceFileListData)
            {
                if (pstfile.treeNode == treenode)
                {
                    selectedSourceFile = pstfile;
                    break;
                }
            }

            if (selectedSourceFile != null)
            {
                readMessages(selectedSourceFile);
            }

            if (treeView1.InvokeRequired)
            {
               treeView1.Invoke(new MethodInvoker(delegate
               {
                   panelLoading.Visible = false;
                   loadingCircle1.Active = false;
                   treeView1.Enabled = true;
                   labelPleaseWait.Visible = false;
               }));
                return;
            }
            panelLoading.Visible = false;
            loadingCircle1.Active = false;
            treeView1.Enabled = true;
            labelPleaseWait.Visible = false;
        }

        void DeleteTempfolder(string path)
        {
            try
            {
                DirectoryInfo dir = new DirectoryInfo(path);

                foreach (FileInfo fi in dir.GetFiles())
                {
                    fi.Delete();
                }

                foreach (DirectoryInfo di in dir.GetDirectories())
                {
                    DeleteTempfolder(di.FullName);
                    di.Delete();
                }
            }
            catch (Exception)
            {

                
            }
           
        }
        DateTime convert_date_time(string sdate)
        {
            string refind = "";
            refind = "(\\d\\d(\\d\\d)?[\\s-/\\.]((J(\\a|[c-r])|Jun)[a-r]*|M(a[ryi]|aa)|Ma|je|jin|april|a(u|p[^r])|avgust|s([e-u]|ep)[a-r|\\-a]*|o(k|kt)[a-r]*|nov([a-r]*)*|(de[z|s]([a-r]*)*|dec))[a-r]*[\\s-/\\.]([0123]?[1-9]|[123][0-9]))";
            Match m = Regex.Match(sdate, refind, RegexOptions.IgnoreCase);
            if (m.Success)
            {
                DateTime dt1 = new DateTime();
                if (DateTime.TryParse(m.Value.ToString(), out dt1))
                {
                    return dt1;
                }
                else
                {
                    return DateTime.Now;
                }
            }
            else
            {
                return DateTime.Now;
            }
        }
        private void readMessages(sourceFileList currentPstfile)
        {
            StreamReader streamread = null;
            try
            {

                stopLoading = false;
               
                if (File.Exists(currentPstfile.FilePath))
                {
                    streamread = File.OpenText(currentPstfile.FilePath);

                    string str;
                    bool flagpart = true;
                    //Temp Parth
                    string TemppstFileFolderPath = System.IO.Path.GetTempPath() + @"\Proconvertertemp";
                    if (System.IO.Directory.Exists(TemppstFileFolderPath))
                    {
                        DeleteTempfolder(TemppstFileFolderPath);
                    }
                    System.IO.Directory.CreateDirectory(TemppstFileFolderPath);
                    StringBuilder MessageContentBuilder = new StringBuilder();
                    int messageIndex = 0;
                    clsMessageHeader messageHeader = null;
                    while (!streamread.EndOfStream)
                    {

                        str = streamread.ReadLine();
                        if (str.StartsWith("From ") || streamread.EndOfStream)
                        {
                            if (!flagpart)
                            {
                                if (streamread.EndOfStream && !str.StartsWith("From "))
                                {
                                    MessageContentBuilder.AppendLine(str);
                                }
                                string Message_Content = MessageContentBuilder.ToString();
                                if (stopLoading)
                                {
                                    break;
                                }
                                string index_number = messageIndex.ToString("000000000");
                                string temppstFilePath = Path.Combine(TemppstFileFolderPath, index_number + ".eml");
                                File.WriteAllText(temppstFilePath, Message_Content);



                                string _from = "";
                                string _to = "";
                                string _cc = "";
                                string _bcc = "";

                                string subject = "";
                                string dt = "";

                                Mime mime = new Mime();
                                mime = Mime.Parse(temppstFilePath);
                                messageHeader = new clsMessageHeader();

                                MimeEntity[] entities = mime.MimeEntities;
                                if (entities != null)
                                {
                                    foreach (MimeEntity msg in entities)
                                    {
                                        if (msg.From != null)
                                        {
                                            try
                                            {
                                                AddressList fromaddr = msg.From;

                                                for (int i = 0; i < fromaddr.Count; i++)
                                                {
                                                    if (fromaddr[i] != null)
                                                    {
                                                        try
                                                        {
                                                            MailboxAddress mailadr = (MailboxAddress)fromaddr[i];
                                                            if (mailadr != null)
                                                            {

                                                                _from += mailadr.MailboxString + ";";
                                                            }
                                                        }
                                                        catch (Exception)
                                                        {
                                                        }
                                                    }

                                                }
                                            }
                                            catch (Exception)
                                            {
                                            }
                                        }


                                        if (msg.Cc != null)
                                        {
                                            try
                                            {
                                                AddressList cccaddr = msg.Cc;
                                                for (int i = 0; i < cccaddr.Count; i++)
                                                {
                                                    if (cccaddr[i] != null)
                                                    {
                                                        try
                                                        {
                                                            MailboxAddress mailadr = (MailboxAddress)cccaddr[i];
                                                            if (mailadr != null)
                                                            {
                                                                _cc += mailadr.MailboxString + ";";
                                                            }
                                                        }
                                                        catch (Exception)
                                                        {
                                                        }

                                                    }
                                                }
                                            }
                                            catch (Exception)
                                            {
                                            }
                                        }

                                        if (msg.Bcc != null)
                                        {
                                            try
                                            {
                                                AddressList bccaddr = msg.Bcc;
                                                for (int i = 0; i < bccaddr.Count; i++)
                                                {
                                                    if (bccaddr[i] != null)
                                                    {
                                                        try
                                                        {
                                                            MailboxAddress mailadr = (MailboxAddress)bccaddr[i];
                                                            if (mailadr != null)
                                                            {
                                                                _bcc += mailadr.MailboxString + ";";
                                                            }
                                                        }
                                                        catch (Exception)
                                                        {
                                                        }

                                                    }
                                                }
                                            }
                                            catch (Exception)
                                            {
                                            }
                                        }


                                        if (msg.To != null)
                                        {
                                            try
                                            {
                                                AddressList toaddr = msg.To;
                                                for (int i = 0; i < toaddr.Count; i++)
                                                {
                                                    if (toaddr[i] != null)
                                                    {
                                                        try
                                                        {
                                                            MailboxAddress mailadr = (MailboxAddress)toaddr[i];
                                                            if (mailadr != null)
                                                            {
                                                                string tempaddr = mailadr.MailboxString;
                                                                tempaddr = tempaddr.Replace(">", "");
                                                                if (toaddr.Count == 1)
                                                                {
                                                                    _to = tempaddr;
                                                                }
                                                                else
                                                                {
                                                                    _to += tempaddr + ";";
                                                                }

                                                            }

                                                        }
                                                        catch (Exception)
                                                        {
                                                        }
                                                    }
                                                }
                                            }
                                            catch
                                            {
                                            }
                                        }


                                        if (msg.Subject != null)
                                        {
                                            subject = msg.Subject;
                                        }

                                    }

                                    dt = mime.MainEntity.Date.ToString();
                                    if (dt.ToString() == (new DateTime()).ToString())
                                    {
                                        dt = convert_date_time(Message_Content).ToString();
                                    }
                                }

                                messageHeader.Att = false;
                                foreach (MimeEntity att in mime.Attachments)
                                {
                                    if (att.ContentDisposition_FileName != null || att.ContentType_Name != null)
                                    {
                                        messageHeader.Att = true;
                                    }
                                }

                                _from = _from.Replace(">", "");
                                _from = _from.Replace("<", "");
                                _from = _from.Replace("\"", "");
                                _from = _from.Replace(";", "");
                                messageHeader.no = messageIndex;
                                messageHeader.cPath = temppstFilePath;
                                messageHeader.Date = dt.ToString();
                                messageHeader.From = _from;
                                messageHeader.Subject = subject;
                                messageHeader.szTo = _to;
                                messageHeader.szCc = _cc;
                                messageHeader.cPath = temppstFilePath;

                                if (fastObjectListView1.InvokeRequired)
                                {
                                    fastObjectListView1.Invoke(new MethodInvoker(delegate {
                                        fastObjectListView1.AddObject(messageHeader);
                                        labelLoading.Text = CommonLabel.application_processing_loadingemails + " (" + messageIndex.ToString() + " emails)....";
                                        labelLoading.Refresh();
                                    }));

                                }
                                else
                                {
                                    fastObjectListView1.AddObject(messageHeader);
                                    labelLoading.Text = CommonLabel.application_processing_loadingemails + " (" + messageIndex.ToString() + " emails)....";
                                    labelLoading.Refresh();
                                }
                                DataList.Add(messageHeader);

                                MessageContentBuilder.Remove(0, MessageContentBuilder.Length);
                                messageIndex++;
                                flagpart = false;
                                continue;
                            }
                        }

                        MessageContentBuilder.AppendLine(str);
                        flagpart = false;


                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            finally
            {
                if (streamread != null)
                {
                    streamread.Close();
                }
            }

        }

        public static bool EraseDirectory(string folderPath, bool recursive)
        {
            try
            {
                //Indicates function should proceed if given directory does not exist
                if (!Directory.Exists(folderPath))
                    return false;

                try
                {
                    //Remove Files From the Folder
                    string[] files = Directory.GetFiles(folderPath);
                    foreach (string file in files)
                    {
                        try
                        {
                            File.Delete(file);
                        }
                        catch
                        {
                        }

                    }
                }
                catch { }

                //Remove Files and Folders From the folder
                if (recursive)
                {
                    try
                    {
                        string[] folders = Directory.GetDirectories(folderPath);
                        foreach (string folder in folders)
                        {
                            try
                            {
                                EraseDirectory(folder, recursive);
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

                //Delete the Empty Folder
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




        private void treeView1_AfterSelect(object sender, TreeViewEventArgs e)
        {
            try
            {
                TreeNode node = this.treeView1.SelectedNode;
                string valPath = "";
                valPath = node.FullPath;
                selectedNodePath = valPath;

                System.ComponentModel.BackgroundWorker bw = new System.ComponentModel.BackgroundWorker();
                bw.DoWork += new System.ComponentModel.DoWorkEventHandler(loadMessagesWorker_DoWork);
                bw.RunWorkerAsync();

            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message.ToString(), pd.pd_title);
            }

        }
        private bool _WriteFindFileContent(string FilePath, byte[] arr)
        {

            try
            {
                System.IO.FileStream f = new System.IO.FileStream(FilePath, System.IO.FileMode.Create, System.IO.FileAccess.Write);
                f.Write(arr, 0, arr.Length);
                f.Close();
                return true;
            }
            catch (Exception ex)
            {
                Console.WriteLine("File Write Error : {0}", ex.ToString());
            }
            return false;
        }

        private static string AttachmentFileName(string name)
        {
            int sep = name.LastIndexOfAny(new[] { '\\', '/' });
            string fileName = sep >= 0 ? name.Substring(sep + 1) : name;
            if (fileName.Trim().Trim('.').Length == 0 || fileName.IndexOf(':') >= 0)
            {
                fileName = fileName.Replace(':', '_').Replace('.', '_');
            }
            return fileName;
        }

        private string _ConvertRichTextToString(string text)
        {
            string p = "";
            try
            {
                System.Windows.Forms.RichTextBox richTextBox1 = new System.Windows.Forms.RichTextBox();
                richTextBox1.Rtf = text;
                p = richTextBox1.Text;
            }
            catch
            {

            }
            return p;
        }

        private void fastObjectListView1_MouseClick(object sender, EventArgs e)
        {
            object item = fastObjectListView1.SelectedObject;
            if (item == null)
            {
                return;
            }

            string htmlfilepath = "";
            clsMessageHeader ObjItem = (clsMessageHeader)item;
            if (ObjItem != null)
            {
                Mime mime=new Mime();
                if (ObjItem.mimedata == null)
                {
                    if (File.Exists(ObjItem.cPath))
                    {
                        mime = Mime.Parse(ObjItem.cPath);
                    }
                    
                }
                else
                {
                   mime = ObjItem.mimedata;
                }
               
                
                try
                {
                    labelFromValue.Text = ObjItem.From;
                    labelSubjectValue.Text = ObjItem.Subject;
                    labelDateValue.Text = ObjItem.Date;
                    labelToValue.Text = ObjItem.szTo;
                    labelCcValue.Text = ObjItem.szCc;

                    lvAttachments.Items.Clear();

                    int len = mime.Attachments.Length;

                    for (int i = 0; i < len; i++)
                    {
                        if (mime.Attachments[i].ContentDisposition_FileName != null)
                        {
                            string strFileName = mime.Attachments[i].ContentDisposition_FileName.ToString();
                          
                            strFileName = strFileName.Replace("\"", "");

                            string temppath = tempPath + AttachmentFileName(strFileName);
                            try
                            {
                                if (mime.Attachments[i].Data != null)
                                {
                                    _WriteFindFileContent(temppath, mime.Attachments[i].Data);
                                }

                            }
                            catch (Exception)
                            {
                                try
                                {
                                    if (mime.Attachments[i].DataEncoded != null)
                                    {
                                        _WriteFindFileContent(temppath, mime.Attachments[i].DataEncoded);
                                    }

                                }
                                catch (Exception)
                                {
                                }
                            }

                            try
                            {
                                lvAttachments.Items.Add(strFileName, iconListManager.AddFileIcon(temppath));
                            }
                            catch (Exception)
                            {
                            }
                            continue;
                        }

                        if (mime.Attachments[i].ContentType_Name != null)
                        {
                            string contentType_Name = mime.Attachments[i].ContentType_Name.ToString();
                            
                            contentType_Name = contentType_Name.Replace("\"", "");
                            string temppath = tempPath + AttachmentFileName(contentType_Name);
                            try
                            {
                                if (mime.Attachments[i].Data != null)
                                {
                                    _WriteFindFileContent(temppath, mime.Attachments[i].Data);
                                }

                            }
                            catch (Exception)
                            {
                                try
                                {
                                    if (mime.Attachments[i].DataEncoded != null)
                                    {
                                        _WriteFindFileContent(temppath, mime.Attachments[i].DataEncoded);
                                    }

                                }
                                catch (Exception)
                                {
                                }
                            }

                            try
                            {
                                lvAttachments.Items.Add(contentType_Name, iconListManager.AddFileIcon(temppath));
                            }
                            catch (Exception) { }
                            continue;
                        }
                    }

                    if (mime.BodyHtml != null)
                    {

                        htmlfilepath = tempPath + "konversionetemps.html";
                        if (File.Exists(htmlfilepath))
                        {
                            File.Delete(htmlfilepath);
                        }
                        using (StreamWriter objStreamWriter = new StreamWriter(htmlfilepath, false, System.Text.Encoding.UTF8))
                        {
                            objStreamWriter.Write("<!-- saved from url=(0014)about:internet -->\r\n");
                            objStreamWriter.Write(mime.BodyHtml.ToString());
                            objStreamWriter.Close();
                        }
                    }
                    else if (mime.BodyText != null)
                    {
                        htmlfilepath = tempPath + "konversionetemps.txt";
                        if (File.Exists(htmlfilepath))
                        {
                            File.Delete(htmlfilepath);
                        }
                        using (StreamWriter objStreamWriter = new StreamWriter(htmlfilepath, false, System.Text.Encoding.UTF8))
                        {
                            objStreamWriter.Write(mime.BodyText.ToString());
                            objStreamWriter.Close();
                        }
                    }
                    else
                    {
                        htmlfilepath = tempPath + "konversionetemps.txt";
                        if (File.Exists(htmlfilepath))
                        {
                            File.Delete(htmlfilepath);
                        }

                        int k = mime.MimeEntities.Length;

                        if (k > 0)
                        {
                            for (int i = 0; i < k; i++)
                            {
                                
                                MimeEntity mms = mime.MimeEntities[i];

                                if (mms.Data != null)
                                {
                                    byte[] s1 = mms.Data;
                                    using (FileStream f = new FileStream(htmlfilepath, FileMode.Append))
                                    {
                                        f.Write(s1, 0, s1.Length);
                                    }
                                }

                            }

                        }
                        else
                        {
                            using (StreamWriter objStreamWriter = new StreamWriter(htmlfilepath, false, System.Text.Encoding.UTF8))
                            {
                                objStreamWriter.Write("");
                                objStreamWriter.Close();
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    htmlfilepath = "";
                    webBrowser1.Url = new Uri("about:blank");
                    MessageBox.Show(ex.Message, pd.pd_title);
                }



                if (htmlfilepath != "")
                {
                    if (File.Exists(htmlfilepath))
                    {
                        webBrowser1.Url = new Uri(htmlfilepath);
                    }
                }


            }

        }

        void aboutLinkLabel_Click(object sender, EventArgs e)
        {

            System.Diagnostics.Process.Start(pd.pd_about_url);
        }

        void saveToolStripMenuItem_Click(object sender, EventArgs e)
        {
            SaveData sd = new SaveData();
            sd.Owner = this;
            sd.tempPath = tempPath;           
            sd.treeView = treeView1;
            sd.SoftwareAs = D4DRHC8Wa5;
            sd.FolderList = FolderList;
            sd.pd = pd;
            sd.sourceFileListData = this.sourceFileListData;
            sd.DestinationStoreName = DestinationStoreName;
            sd.StartPosition = FormStartPosition.CenterParent;
            sd.FormClosed += (xs, xe) => { };
            sd.ShowDialog();
        }



        void upgradeNowLinkLabel_Click(object sender, EventArgs e)
        {
            System.Diagnostics.Process.Start(pd.pd_buyurl);
        }

        void onlineHelpLinkLabel_Click(object sender, EventArgs e)
        {
            System.Diagnostics.Process.Start(pd.pd_support_url);
        }



        void buttonSave_Click(object sender, EventArgs e)
        {
            saveToolStripMenuItem_Click(null, null);
        }

        void toolpstToexhangeStripMenuItem_Click(object sender, EventArgs e)
        {
            saveToolStripMenuItem_Click(null, null);
        }





        void toolStripMenuItem4_Click(object sender, EventArgs e)
        {
            Close();
        }

        #region menu


        void aboutToolStripMenuItem_Click(object sender, EventArgs e)
        {
            System.Diagnostics.Process.Start(pd.pd_about_url);
        }

        void buyNowToolStripMenuItem_Click(object sender, EventArgs e)
        {
            System.Diagnostics.Process.Start(pd.pd_buyurl);
        }

        void helpToolStripMenuItem_Click(object sender, EventArgs e)
        {
            System.Diagnostics.Process.Start(pd.pd_helpurl);
        }



        #endregion
        private void showLogin()
        {
            LoginOffice365 login_window = null;

            if (login_window == null)
            {
                login_window = new LoginOffice365();
                login_window.Owner = this;
                login_window.SERVER = "OFFICE365_SERVER";
                login_window.StartPosition = FormStartPosition.CenterScreen;
                login_window.FormClosed += new FormClosedEventHandler(new LoginDialogState { LoginDialog = login_window, Owner = this }.OnLoginClosed);
                login_window.ShowDialog();
            }
        }

        void buttonConvert_Click(object sender, EventArgs e)
        {
            if (treeView1.Nodes.Count == 0)
            {
                return;
            }
            if (connecting_thread == false)
            {
                showLogin();
            }
            if (connecting_thread == false)
            {
                return;
            }
            Office365 office365Conversions = new Office365();
            office365Conversions.Owner = this;
            office365Conversions.tempPath = tempPath;            
            office365Conversions.treeView = treeView1;
            office365Conversions.SoftwareAs = D4DRHC8Wa5;
            office365Conversions.SourceOLMPath = SourceOLMPath;
            office365Conversions.FolderList = FolderList;
            office365Conversions.exservices = exchange_client;
            office365Conversions.connecting_thread = connecting_thread;
            office365Conversions.MailBoxList = MailBoxList;
            office365Conversions.username = defaultusername;
            office365Conversions.usertype = usertype;
            office365Conversions.pd = pd;
            office365Conversions.Plan = lc.Plan;
            office365Conversions.sourceFileListData = this.sourceFileListData;
            office365Conversions.DestinationStoreName = DestinationStoreName;
            office365Conversions.StartPosition = FormStartPosition.CenterParent;
            office365Conversions.FormClosed += (xs, xe) => { };
            office365Conversions.ShowDialog();
        }

        void button13_Click(object sender, EventArgs e)
        {
            this.stopLoading = true;
        }

        void OnFormClosing(object sender, FormClosingEventArgs e)
        {
            if (System.Windows.Forms.MessageBox.Show("Do you want to exit?", pd.pd_title, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == System.Windows.Forms.DialogResult.No)
            {
                e.Cancel = true;
            }
        }



        void toolStripMenuItem5_Click(object sender, EventArgs e)
        {
        }



        void toolStripMenuItem2_Click(object sender, EventArgs e)
        {
            if (treeView1.Nodes.Count == 0)
            {
                return;
            }
            GMailMigration gmm = new GMailMigration();
            gmm.Owner = this;
            gmm.tempPath = tempPath;
            gmm.treeView = treeView1;
            gmm.SoftwareAs = D4DRHC8Wa5;
            gmm.SourceOLMPath = SourceOLMPath;
            gmm.FolderList = FolderList;
            gmm.pd = pd;
            gmm.Plan = lc.Plan;
            gmm.sourceFileListData = this.sourceFileListData;
            gmm.DestinationStoreName = DestinationStoreName;
            gmm.StartPosition = FormStartPosition.CenterParent;
            gmm.FormClosed += (xs, xe) => { };
            gmm.ShowDialog();
        }

        void toolStripDropDownButton1_DropDownItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {

        }
	private void ToolStripMenuItemLicense_Click(object sender, EventArgs e)
        {
            Registration registra = new Registration();
            registra.StartPosition = FormStartPosition.CenterParent;
            registra.pd = pd;
            registra.lc = lc;
            registra.FormClosed += new FormClosedEventHandler(new RegistrationDialogState { RegistrationDialog = registra, Owner = this }.OnRegistrationClosed);
            registra.ShowDialog();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

    }
}
