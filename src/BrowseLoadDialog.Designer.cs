namespace BrisaFen
{
    partial class BrowseLoadDialog 
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BrowseLoadDialog));
            this.btnSelectMboxFile = new System.Windows.Forms.Button();
            this.btnSelectFolder = new System.Windows.Forms.Button();
            this.txtDownloadFolder = new System.Windows.Forms.TextBox();
            this.btnCancel = new System.Windows.Forms.Button();
            this.label2 = new System.Windows.Forms.Label();
            this.btnExport = new System.Windows.Forms.Button();
            this.btnSelectMboxFolder = new System.Windows.Forms.Button();
            this.btnClearMessages = new System.Windows.Forms.Button();
            this.olvMessages = new Paravit.FastObjectListView();
            this.FileName = ((Paravit.OLVColumn)(new Paravit.OLVColumn()));
            this.FilePath = ((Paravit.OLVColumn)(new Paravit.OLVColumn()));
            this.plSelectMessages = new System.Windows.Forms.Panel();
            this.plHeader = new System.Windows.Forms.PictureBox();
            this.lblHeader = new System.Windows.Forms.Label();
            this.plAccounts = new System.Windows.Forms.Panel();
            ((System.ComponentModel.ISupportInitialize)(this.olvMessages)).BeginInit();
            this.plSelectMessages.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.plHeader)).BeginInit();
            this.plAccounts.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnSelectMboxFile
            // 
            this.btnSelectMboxFile.BackColor = System.Drawing.Color.White;
            this.btnSelectMboxFile.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSelectMboxFile.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSelectMboxFile.ForeColor = System.Drawing.Color.Black;
            this.btnSelectMboxFile.Image = ((System.Drawing.Image)(resources.GetObject("btnSelectMboxFile.Image")));
            this.btnSelectMboxFile.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnSelectMboxFile.Location = new System.Drawing.Point(665, 7);
            this.btnSelectMboxFile.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnSelectMboxFile.Name = "btnSelectMboxFile";
            this.btnSelectMboxFile.Size = new System.Drawing.Size(137, 33);
            this.btnSelectMboxFile.TabIndex = 15;
            this.btnSelectMboxFile.Text = "Select &File";
            this.btnSelectMboxFile.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnSelectMboxFile.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnSelectMboxFile.UseVisualStyleBackColor = false;
            this.btnSelectMboxFile.Click += new System.EventHandler(this.btnSelectMboxFile_Click);
            // 
            // btnSelectFolder
            // 
            this.btnSelectFolder.BackColor = System.Drawing.Color.White;
            this.btnSelectFolder.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSelectFolder.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSelectFolder.ForeColor = System.Drawing.Color.Black;
            this.btnSelectFolder.Image = ((System.Drawing.Image)(resources.GetObject("btnSelectFolder.Image")));
            this.btnSelectFolder.Location = new System.Drawing.Point(681, 39);
            this.btnSelectFolder.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnSelectFolder.Name = "btnSelectFolder";
            this.btnSelectFolder.Size = new System.Drawing.Size(151, 32);
            this.btnSelectFolder.TabIndex = 16;
            this.btnSelectFolder.Text = "Select Out Path";
            this.btnSelectFolder.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnSelectFolder.UseVisualStyleBackColor = false;
            this.btnSelectFolder.Click += new System.EventHandler(this.btnSelectFolder_Click);
            // 
            // txtDownloadFolder
            // 
            this.txtDownloadFolder.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtDownloadFolder.Enabled = false;
            this.txtDownloadFolder.Location = new System.Drawing.Point(20, 44);
            this.txtDownloadFolder.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txtDownloadFolder.Name = "txtDownloadFolder";
            this.txtDownloadFolder.Size = new System.Drawing.Size(653, 22);
            this.txtDownloadFolder.TabIndex = 14;
            // 
            // btnCancel
            // 
            this.btnCancel.BackColor = System.Drawing.Color.White;
            this.btnCancel.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btnCancel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnCancel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnCancel.ForeColor = System.Drawing.Color.Black;
            this.btnCancel.Image = ((System.Drawing.Image)(resources.GetObject("btnCancel.Image")));
            this.btnCancel.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnCancel.Location = new System.Drawing.Point(437, 74);
            this.btnCancel.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(125, 39);
            this.btnCancel.TabIndex = 18;
            this.btnCancel.Text = "&Cancel";
            this.btnCancel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnCancel.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnCancel.UseVisualStyleBackColor = false;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.BackColor = System.Drawing.Color.Transparent;
            this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.ForeColor = System.Drawing.Color.Black;
            this.label2.Location = new System.Drawing.Point(16, 14);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(181, 20);
            this.label2.TabIndex = 12;
            this.label2.Text = "Select MBOX Message File(s):";
            // 
            // btnExport
            // 
            this.btnExport.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.btnExport.BackColor = System.Drawing.Color.White;
            this.btnExport.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.btnExport.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnExport.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnExport.ForeColor = System.Drawing.Color.Black;
            this.btnExport.Image = ((System.Drawing.Image)(resources.GetObject("btnExport.Image")));
            this.btnExport.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnExport.Location = new System.Drawing.Point(301, 74);
            this.btnExport.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnExport.Name = "btnExport";
            this.btnExport.Size = new System.Drawing.Size(128, 38);
            this.btnExport.TabIndex = 17;
            this.btnExport.Text = "&Load";
            this.btnExport.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnExport.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnExport.UseVisualStyleBackColor = false;
            this.btnExport.Click += new System.EventHandler(this.btnExport_Click);
            // 
            // btnSelectMboxFolder
            // 
            this.btnSelectMboxFolder.BackColor = System.Drawing.Color.White;
            this.btnSelectMboxFolder.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSelectMboxFolder.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSelectMboxFolder.ForeColor = System.Drawing.Color.Black;
            this.btnSelectMboxFolder.Image = ((System.Drawing.Image)(resources.GetObject("btnSelectMboxFolder.Image")));
            this.btnSelectMboxFolder.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnSelectMboxFolder.Location = new System.Drawing.Point(667, 48);
            this.btnSelectMboxFolder.Margin = new System.Windows.Forms.Padding(4);
            this.btnSelectMboxFolder.Name = "btnSelectMboxFolder";
            this.btnSelectMboxFolder.Size = new System.Drawing.Size(136, 34);
            this.btnSelectMboxFolder.TabIndex = 22;
            this.btnSelectMboxFolder.Text = "Select Folder";
            this.btnSelectMboxFolder.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnSelectMboxFolder.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnSelectMboxFolder.UseVisualStyleBackColor = false;
            this.btnSelectMboxFolder.Click += new System.EventHandler(this.btnSelectMboxFolder_Click);
            // 
            // btnClearMessages
            // 
            this.btnClearMessages.BackColor = System.Drawing.Color.White;
            this.btnClearMessages.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnClearMessages.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnClearMessages.ForeColor = System.Drawing.Color.Black;
            this.btnClearMessages.Image = ((System.Drawing.Image)(resources.GetObject("btnClearMessages.Image")));
            this.btnClearMessages.Location = new System.Drawing.Point(665, 90);
            this.btnClearMessages.Margin = new System.Windows.Forms.Padding(4);
            this.btnClearMessages.Name = "btnClearMessages";
            this.btnClearMessages.Size = new System.Drawing.Size(137, 33);
            this.btnClearMessages.TabIndex = 23;
            this.btnClearMessages.Text = "Clear";
            this.btnClearMessages.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnClearMessages.UseVisualStyleBackColor = false;
            this.btnClearMessages.Click += new System.EventHandler(this.btnClearMessages_Click);
            // 
            // olvMessages
            // 
            this.olvMessages.AllColumns.Add(this.FileName);
            this.olvMessages.AllColumns.Add(this.FilePath);
            this.olvMessages.AllowColumnReorder = true;
            this.olvMessages.AllowDrop = true;
            this.olvMessages.CellEditUseWholeCell = false;
            this.olvMessages.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.FileName,
            this.FilePath});
            this.olvMessages.Cursor = System.Windows.Forms.Cursors.Default;
            this.olvMessages.FullRowSelect = true;
            this.olvMessages.GridLines = true;
            this.olvMessages.HeaderUsesThemes = true;
            this.olvMessages.HeaderWordWrap = true;
            this.olvMessages.HideSelection = false;
            this.olvMessages.HighlightBackgroundColor = System.Drawing.Color.Empty;
            this.olvMessages.HighlightForegroundColor = System.Drawing.Color.Empty;
            this.olvMessages.IncludeColumnHeadersInCopy = true;
            this.olvMessages.Location = new System.Drawing.Point(7, 7);
            this.olvMessages.Margin = new System.Windows.Forms.Padding(4);
            this.olvMessages.Name = "olvMessages";
            this.olvMessages.ShowGroups = false;
            this.olvMessages.ShowImagesOnSubItems = true;
            this.olvMessages.Size = new System.Drawing.Size(649, 306);
            this.olvMessages.TabIndex = 28;
            this.olvMessages.UseCompatibleStateImageBehavior = false;
            this.olvMessages.View = System.Windows.Forms.View.Details;
            this.olvMessages.VirtualMode = true;
            // 
            // FileName
            // 
            this.FileName.AspectName = "FileName";
            this.FileName.Text = "File Name";
            this.FileName.Width = 260;
            // 
            // FilePath
            // 
            this.FilePath.AspectName = "FilePath";
            this.FilePath.FillsFreeSpace = true;
            this.FilePath.Text = "File Path";
            this.FilePath.Width = 260;
            // 
            // plSelectMessages
            // 
            this.plSelectMessages.Controls.Add(this.olvMessages);
            this.plSelectMessages.Controls.Add(this.btnSelectMboxFolder);
            this.plSelectMessages.Controls.Add(this.btnClearMessages);
            this.plSelectMessages.Controls.Add(this.btnSelectMboxFile);
            this.plSelectMessages.Location = new System.Drawing.Point(16, 144);
            this.plSelectMessages.Margin = new System.Windows.Forms.Padding(4);
            this.plSelectMessages.Name = "plSelectMessages";
            this.plSelectMessages.Size = new System.Drawing.Size(816, 326);
            this.plSelectMessages.TabIndex = 29;
            // 
            // plHeader
            // 
            this.plHeader.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))));
            this.plHeader.Dock = System.Windows.Forms.DockStyle.Top;
            this.plHeader.Image = ((System.Drawing.Image)(resources.GetObject("plHeader.Image")));
            this.plHeader.Location = new System.Drawing.Point(0, 0);
            this.plHeader.Margin = new System.Windows.Forms.Padding(4);
            this.plHeader.Name = "plHeader";
            this.plHeader.Size = new System.Drawing.Size(840, 80);
            this.plHeader.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.plHeader.TabIndex = 32;
            this.plHeader.TabStop = false;
            // 
            // lblHeader
            // 
            this.lblHeader.AutoSize = true;
            this.lblHeader.BackColor = System.Drawing.Color.Transparent;
            this.lblHeader.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblHeader.ForeColor = System.Drawing.Color.Black;
            this.lblHeader.Location = new System.Drawing.Point(15, 107);
            this.lblHeader.Name = "lblHeader";
            this.lblHeader.Size = new System.Drawing.Size(174, 18);
            this.lblHeader.TabIndex = 33;
            this.lblHeader.Text = "Download Temp Folder :";
            // 
            // plAccounts
            // 
            this.plAccounts.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))));
            this.plAccounts.Controls.Add(this.btnSelectFolder);
            this.plAccounts.Controls.Add(this.btnExport);
            this.plAccounts.Controls.Add(this.label2);
            this.plAccounts.Controls.Add(this.btnCancel);
            this.plAccounts.Controls.Add(this.txtDownloadFolder);
            this.plAccounts.Location = new System.Drawing.Point(0, 486);
            this.plAccounts.Margin = new System.Windows.Forms.Padding(4);
            this.plAccounts.Name = "plAccounts";
            this.plAccounts.Size = new System.Drawing.Size(841, 124);
            this.plAccounts.TabIndex = 34;
            // 
            // BrowseLoadDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(840, 610);
            this.Controls.Add(this.plAccounts);
            this.Controls.Add(this.lblHeader);
            this.Controls.Add(this.plHeader);
            this.Controls.Add(this.plSelectMessages);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(4);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "BrowseLoadDialog";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Messages";
            this.Load += new System.EventHandler(this.Form_Load);
            ((System.ComponentModel.ISupportInitialize)(this.olvMessages)).EndInit();
            this.plSelectMessages.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.plHeader)).EndInit();
            this.plAccounts.ResumeLayout(false);
            this.plAccounts.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Button btnSelectMboxFile;
        private System.Windows.Forms.Button btnSelectFolder;
        private System.Windows.Forms.TextBox txtDownloadFolder;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Button btnExport;
        private System.Windows.Forms.Button btnSelectMboxFolder;
        private System.Windows.Forms.Button btnClearMessages;
        private Paravit.FastObjectListView olvMessages;
        private Paravit.OLVColumn FileName;
        private Paravit.OLVColumn FilePath;
        private System.Windows.Forms.Panel plSelectMessages;
        private System.Windows.Forms.PictureBox plHeader;
        private System.Windows.Forms.Label lblHeader;
        private System.Windows.Forms.Panel plAccounts;
    }
}
