namespace BatchProcess
{
    partial class FrmUpgrade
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
            this.m_GrpFileList = new System.Windows.Forms.GroupBox();
            this.m_lvFileList = new System.Windows.Forms.ListView();
            this.m_colType = new System.Windows.Forms.ColumnHeader();
            this.m_colTitle = new System.Windows.Forms.ColumnHeader();
            this.m_colAuthor = new System.Windows.Forms.ColumnHeader();
            this.m_colPath = new System.Windows.Forms.ColumnHeader();
            this.m_btnBrowse = new System.Windows.Forms.Button();
            this.m_txtLocation = new System.Windows.Forms.TextBox();
            this.m_lblLocation = new System.Windows.Forms.Label();
            this.m_lblSelectPromote = new System.Windows.Forms.Label();
            this.m_btnCancel = new System.Windows.Forms.Button();
            this.m_btnOK = new System.Windows.Forms.Button();
            this.m_FolderBrowseDlg = new System.Windows.Forms.FolderBrowserDialog();
            this.m_GrpFileList.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_GrpFileList
            // 
            this.m_GrpFileList.Controls.Add(this.m_lvFileList);
            this.m_GrpFileList.Controls.Add(this.m_btnBrowse);
            this.m_GrpFileList.Controls.Add(this.m_txtLocation);
            this.m_GrpFileList.Controls.Add(this.m_lblLocation);
            this.m_GrpFileList.Location = new System.Drawing.Point(12, 12);
            this.m_GrpFileList.Name = "m_GrpFileList";
            this.m_GrpFileList.Size = new System.Drawing.Size(520, 230);
            this.m_GrpFileList.TabIndex = 0;
            this.m_GrpFileList.TabStop = false;
            this.m_GrpFileList.Text = "選擇檔案";
            // 
            // m_lvFileList
            // 
            this.m_lvFileList.Activation = System.Windows.Forms.ItemActivation.OneClick;
            this.m_lvFileList.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.m_colType,
            this.m_colTitle,
            this.m_colAuthor,
            this.m_colPath});
            this.m_lvFileList.FullRowSelect = true;
            this.m_lvFileList.HideSelection = false;
            this.m_lvFileList.Location = new System.Drawing.Point(6, 44);
            this.m_lvFileList.Name = "m_lvFileList";
            this.m_lvFileList.Size = new System.Drawing.Size(508, 180);
            this.m_lvFileList.TabIndex = 3;
            this.m_lvFileList.UseCompatibleStateImageBehavior = false;
            this.m_lvFileList.View = System.Windows.Forms.View.Details;
            // 
            // m_colType
            // 
            this.m_colType.Tag = "m_colType";
            this.m_colType.Text = "類型";
            this.m_colType.Width = 90;
            // 
            // m_colTitle
            // 
            this.m_colTitle.Tag = "m_colTitle";
            this.m_colTitle.Text = "標題";
            this.m_colTitle.Width = 100;
            // 
            // m_colAuthor
            // 
            this.m_colAuthor.Tag = "m_colAuthor";
            this.m_colAuthor.Text = "作者";
            this.m_colAuthor.Width = 90;
            // 
            // m_colPath
            // 
            this.m_colPath.Tag = "m_colPath";
            this.m_colPath.Text = "本地路徑";
            this.m_colPath.Width = 220;
            // 
            // m_btnBrowse
            // 
            this.m_btnBrowse.Location = new System.Drawing.Point(439, 15);
            this.m_btnBrowse.Name = "m_btnBrowse";
            this.m_btnBrowse.Size = new System.Drawing.Size(75, 23);
            this.m_btnBrowse.TabIndex = 2;
            this.m_btnBrowse.Text = "瀏覽";
            this.m_btnBrowse.UseVisualStyleBackColor = true;
            this.m_btnBrowse.Click += new System.EventHandler(this.m_btnBrowse_Click);
            // 
            // m_txtLocation
            // 
            this.m_txtLocation.Location = new System.Drawing.Point(59, 16);
            this.m_txtLocation.Name = "m_txtLocation";
            this.m_txtLocation.ReadOnly = true;
            this.m_txtLocation.Size = new System.Drawing.Size(374, 22);
            this.m_txtLocation.TabIndex = 1;
            // 
            // m_lblLocation
            // 
            this.m_lblLocation.Location = new System.Drawing.Point(6, 18);
            this.m_lblLocation.Name = "m_lblLocation";
            this.m_lblLocation.Size = new System.Drawing.Size(47, 15);
            this.m_lblLocation.TabIndex = 0;
            this.m_lblLocation.Text = "位置";
            this.m_lblLocation.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // m_lblSelectPromote
            // 
            this.m_lblSelectPromote.ForeColor = System.Drawing.Color.Red;
            this.m_lblSelectPromote.Location = new System.Drawing.Point(12, 245);
            this.m_lblSelectPromote.Name = "m_lblSelectPromote";
            this.m_lblSelectPromote.Size = new System.Drawing.Size(520, 12);
            this.m_lblSelectPromote.TabIndex = 1;
            this.m_lblSelectPromote.Text = "Shift / Ctrl + 滑鼠左鍵可同時選擇多個檔案";
            this.m_lblSelectPromote.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // m_btnCancel
            // 
            this.m_btnCancel.Location = new System.Drawing.Point(457, 271);
            this.m_btnCancel.Name = "m_btnCancel";
            this.m_btnCancel.Size = new System.Drawing.Size(75, 23);
            this.m_btnCancel.TabIndex = 2;
            this.m_btnCancel.Text = "取消";
            this.m_btnCancel.UseVisualStyleBackColor = true;
            this.m_btnCancel.Click += new System.EventHandler(this.m_btnCancel_Click);
            // 
            // m_btnOK
            // 
            this.m_btnOK.Location = new System.Drawing.Point(376, 271);
            this.m_btnOK.Name = "m_btnOK";
            this.m_btnOK.Size = new System.Drawing.Size(75, 23);
            this.m_btnOK.TabIndex = 3;
            this.m_btnOK.Text = "確定";
            this.m_btnOK.UseVisualStyleBackColor = true;
            this.m_btnOK.Click += new System.EventHandler(this.m_btnOK_Click);
            // 
            // m_FolderBrowseDlg
            // 
            this.m_FolderBrowseDlg.ShowNewFolderButton = false;
            // 
            // FrmUpgrade
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(544, 306);
            this.Controls.Add(this.m_btnOK);
            this.Controls.Add(this.m_btnCancel);
            this.Controls.Add(this.m_lblSelectPromote);
            this.Controls.Add(this.m_GrpFileList);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmUpgrade";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "FrmUpgrade";
            this.m_GrpFileList.ResumeLayout(false);
            this.m_GrpFileList.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox m_GrpFileList;
        private System.Windows.Forms.Button m_btnBrowse;
        private System.Windows.Forms.TextBox m_txtLocation;
        private System.Windows.Forms.Label m_lblLocation;
        private System.Windows.Forms.ListView m_lvFileList;
        private System.Windows.Forms.Label m_lblSelectPromote;
        private System.Windows.Forms.Button m_btnCancel;
        private System.Windows.Forms.Button m_btnOK;
        private System.Windows.Forms.ColumnHeader m_colType;
        private System.Windows.Forms.ColumnHeader m_colTitle;
        private System.Windows.Forms.ColumnHeader m_colAuthor;
        private System.Windows.Forms.ColumnHeader m_colPath;
        private System.Windows.Forms.FolderBrowserDialog m_FolderBrowseDlg;
    }
}
