namespace BatchProcess
{
    partial class FrmBatchProcess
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
            this.components = new System.ComponentModel.Container();
            this.m_GrpFileList = new System.Windows.Forms.GroupBox();
            this.m_flowOperation = new System.Windows.Forms.FlowLayoutPanel();
            this.m_btnAdd = new System.Windows.Forms.Button();
            this.m_btnDelete = new System.Windows.Forms.Button();
            this.m_btnDeleteAll = new System.Windows.Forms.Button();
            this.m_lvFileList = new System.Windows.Forms.ListView();
            this.m_colType = new System.Windows.Forms.ColumnHeader();
            this.m_colTitle = new System.Windows.Forms.ColumnHeader();
            this.m_colAuthor = new System.Windows.Forms.ColumnHeader();
            this.m_colStatus = new System.Windows.Forms.ColumnHeader();
            this.m_colErrorMsg = new System.Windows.Forms.ColumnHeader();
            this.m_colProcessBeginTime = new System.Windows.Forms.ColumnHeader();
            this.m_colProcessEndTime = new System.Windows.Forms.ColumnHeader();
            this.m_colPath = new System.Windows.Forms.ColumnHeader();
            this.m_flowBasic = new System.Windows.Forms.FlowLayoutPanel();
            this.m_btnExit = new System.Windows.Forms.Button();
            this.m_btnCancel = new System.Windows.Forms.Button();
            this.m_btnStart = new System.Windows.Forms.Button();
            this.m_GrpStatus = new System.Windows.Forms.GroupBox();
            this.m_progressStatus = new System.Windows.Forms.ProgressBar();
            this.m_lblStatus = new System.Windows.Forms.Label();
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.m_chkSaveList = new System.Windows.Forms.CheckBox();
            this.m_tmrUpdate = new System.Windows.Forms.Timer(this.components);
            this.m_GrpFileList.SuspendLayout();
            this.m_flowOperation.SuspendLayout();
            this.m_flowBasic.SuspendLayout();
            this.m_GrpStatus.SuspendLayout();
            this.flowLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_GrpFileList
            // 
            this.m_GrpFileList.Controls.Add(this.m_flowOperation);
            this.m_GrpFileList.Controls.Add(this.m_lvFileList);
            this.m_GrpFileList.Location = new System.Drawing.Point(12, 12);
            this.m_GrpFileList.Name = "m_GrpFileList";
            this.m_GrpFileList.Size = new System.Drawing.Size(765, 167);
            this.m_GrpFileList.TabIndex = 0;
            this.m_GrpFileList.TabStop = false;
            this.m_GrpFileList.Text = "檔案列表";
            // 
            // m_flowOperation
            // 
            this.m_flowOperation.Controls.Add(this.m_btnAdd);
            this.m_flowOperation.Controls.Add(this.m_btnDelete);
            this.m_flowOperation.Controls.Add(this.m_btnDeleteAll);
            this.m_flowOperation.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.m_flowOperation.Location = new System.Drawing.Point(688, 21);
            this.m_flowOperation.Name = "m_flowOperation";
            this.m_flowOperation.Size = new System.Drawing.Size(71, 140);
            this.m_flowOperation.TabIndex = 1;
            // 
            // m_btnAdd
            // 
            this.m_btnAdd.Location = new System.Drawing.Point(3, 3);
            this.m_btnAdd.Name = "m_btnAdd";
            this.m_btnAdd.Size = new System.Drawing.Size(68, 23);
            this.m_btnAdd.TabIndex = 0;
            this.m_btnAdd.Text = "新增";
            this.m_btnAdd.UseVisualStyleBackColor = true;
            this.m_btnAdd.Click += new System.EventHandler(this.m_btnAdd_Click);
            // 
            // m_btnDelete
            // 
            this.m_btnDelete.Location = new System.Drawing.Point(3, 32);
            this.m_btnDelete.Name = "m_btnDelete";
            this.m_btnDelete.Size = new System.Drawing.Size(68, 23);
            this.m_btnDelete.TabIndex = 1;
            this.m_btnDelete.Text = "移除";
            this.m_btnDelete.UseVisualStyleBackColor = true;
            this.m_btnDelete.Click += new System.EventHandler(this.m_btnDelete_Click);
            // 
            // m_btnDeleteAll
            // 
            this.m_btnDeleteAll.Location = new System.Drawing.Point(3, 61);
            this.m_btnDeleteAll.Name = "m_btnDeleteAll";
            this.m_btnDeleteAll.Size = new System.Drawing.Size(68, 23);
            this.m_btnDeleteAll.TabIndex = 2;
            this.m_btnDeleteAll.Text = "全部移除";
            this.m_btnDeleteAll.UseVisualStyleBackColor = true;
            this.m_btnDeleteAll.Click += new System.EventHandler(this.m_btnDeleteAll_Click);
            // 
            // m_lvFileList
            // 
            this.m_lvFileList.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.m_colType,
            this.m_colTitle,
            this.m_colAuthor,
            this.m_colStatus,
            this.m_colErrorMsg,
            this.m_colProcessBeginTime,
            this.m_colProcessEndTime,
            this.m_colPath});
            this.m_lvFileList.FullRowSelect = true;
            this.m_lvFileList.HideSelection = false;
            this.m_lvFileList.Location = new System.Drawing.Point(6, 21);
            this.m_lvFileList.Name = "m_lvFileList";
            this.m_lvFileList.Size = new System.Drawing.Size(676, 140);
            this.m_lvFileList.TabIndex = 0;
            this.m_lvFileList.UseCompatibleStateImageBehavior = false;
            this.m_lvFileList.View = System.Windows.Forms.View.Details;
            this.m_lvFileList.SelectedIndexChanged += new System.EventHandler(this.m_lvFileList_SelectedIndexChanged);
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
            // m_colStatus
            // 
            this.m_colStatus.Tag = "m_colStatus";
            this.m_colStatus.Text = "狀態";
            this.m_colStatus.Width = 90;
            // 
            // m_colErrorMsg
            // 
            this.m_colErrorMsg.Tag = "m_colErrorMsg";
            this.m_colErrorMsg.Text = "錯誤訊息";
            this.m_colErrorMsg.Width = 120;
            // 
            // m_colProcessBeginTime
            // 
            this.m_colProcessBeginTime.Tag = "m_colProcessBeginTime";
            this.m_colProcessBeginTime.Text = "處理開始時間";
            this.m_colProcessBeginTime.Width = 90;
            // 
            // m_colProcessEndTime
            // 
            this.m_colProcessEndTime.Tag = "m_colProcessEndTime";
            this.m_colProcessEndTime.Text = "處理結束時間";
            this.m_colProcessEndTime.Width = 90;
            // 
            // m_colPath
            // 
            this.m_colPath.Tag = "m_colPath";
            this.m_colPath.Text = "本地路徑";
            this.m_colPath.Width = 120;
            // 
            // m_flowBasic
            // 
            this.m_flowBasic.Controls.Add(this.m_btnExit);
            this.m_flowBasic.Controls.Add(this.m_btnCancel);
            this.m_flowBasic.Controls.Add(this.m_btnStart);
            this.m_flowBasic.FlowDirection = System.Windows.Forms.FlowDirection.RightToLeft;
            this.m_flowBasic.Location = new System.Drawing.Point(452, 185);
            this.m_flowBasic.Name = "m_flowBasic";
            this.m_flowBasic.Size = new System.Drawing.Size(319, 29);
            this.m_flowBasic.TabIndex = 1;
            // 
            // m_btnExit
            // 
            this.m_btnExit.Location = new System.Drawing.Point(241, 3);
            this.m_btnExit.Name = "m_btnExit";
            this.m_btnExit.Size = new System.Drawing.Size(75, 23);
            this.m_btnExit.TabIndex = 0;
            this.m_btnExit.Text = "離開";
            this.m_btnExit.UseVisualStyleBackColor = true;
            this.m_btnExit.Click += new System.EventHandler(this.m_btnExit_Click);
            // 
            // m_btnCancel
            // 
            this.m_btnCancel.Location = new System.Drawing.Point(160, 3);
            this.m_btnCancel.Name = "m_btnCancel";
            this.m_btnCancel.Size = new System.Drawing.Size(75, 23);
            this.m_btnCancel.TabIndex = 1;
            this.m_btnCancel.Text = "停止";
            this.m_btnCancel.UseVisualStyleBackColor = true;
            this.m_btnCancel.Visible = false;
            this.m_btnCancel.Click += new System.EventHandler(this.m_btnCancel_Click);
            // 
            // m_btnStart
            // 
            this.m_btnStart.Location = new System.Drawing.Point(79, 3);
            this.m_btnStart.Name = "m_btnStart";
            this.m_btnStart.Size = new System.Drawing.Size(75, 23);
            this.m_btnStart.TabIndex = 2;
            this.m_btnStart.Text = "開始";
            this.m_btnStart.UseVisualStyleBackColor = true;
            this.m_btnStart.Click += new System.EventHandler(this.m_btnStart_Click);
            // 
            // m_GrpStatus
            // 
            this.m_GrpStatus.Controls.Add(this.m_progressStatus);
            this.m_GrpStatus.Controls.Add(this.m_lblStatus);
            this.m_GrpStatus.Location = new System.Drawing.Point(18, 217);
            this.m_GrpStatus.Name = "m_GrpStatus";
            this.m_GrpStatus.Size = new System.Drawing.Size(759, 72);
            this.m_GrpStatus.TabIndex = 2;
            this.m_GrpStatus.TabStop = false;
            // 
            // m_progressStatus
            // 
            this.m_progressStatus.Location = new System.Drawing.Point(8, 33);
            this.m_progressStatus.Name = "m_progressStatus";
            this.m_progressStatus.Size = new System.Drawing.Size(742, 23);
            this.m_progressStatus.TabIndex = 1;
            // 
            // m_lblStatus
            // 
            this.m_lblStatus.AutoSize = true;
            this.m_lblStatus.Location = new System.Drawing.Point(6, 18);
            this.m_lblStatus.Name = "m_lblStatus";
            this.m_lblStatus.Size = new System.Drawing.Size(33, 12);
            this.m_lblStatus.TabIndex = 0;
            this.m_lblStatus.Text = "label1";
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.Controls.Add(this.m_chkSaveList);
            this.flowLayoutPanel1.FlowDirection = System.Windows.Forms.FlowDirection.RightToLeft;
            this.flowLayoutPanel1.Location = new System.Drawing.Point(452, 295);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.Size = new System.Drawing.Size(319, 24);
            this.flowLayoutPanel1.TabIndex = 3;
            // 
            // m_chkSaveList
            // 
            this.m_chkSaveList.AutoSize = true;
            this.m_chkSaveList.Location = new System.Drawing.Point(148, 3);
            this.m_chkSaveList.Name = "m_chkSaveList";
            this.m_chkSaveList.Size = new System.Drawing.Size(168, 16);
            this.m_chkSaveList.TabIndex = 0;
            this.m_chkSaveList.Text = "關閉時記住目前的影片列表";
            this.m_chkSaveList.UseVisualStyleBackColor = true;
            this.m_chkSaveList.Visible = false;
            // 
            // m_tmrUpdate
            // 
            this.m_tmrUpdate.Tick += new System.EventHandler(this.m_tmrUpdate_Tick);
            // 
            // FrmBatchProcess
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(789, 327);
            this.Controls.Add(this.flowLayoutPanel1);
            this.Controls.Add(this.m_GrpStatus);
            this.Controls.Add(this.m_flowBasic);
            this.Controls.Add(this.m_GrpFileList);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.Name = "FrmBatchProcess";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "BatchProcess";
            this.m_GrpFileList.ResumeLayout(false);
            this.m_flowOperation.ResumeLayout(false);
            this.m_flowBasic.ResumeLayout(false);
            this.m_GrpStatus.ResumeLayout(false);
            this.m_GrpStatus.PerformLayout();
            this.flowLayoutPanel1.ResumeLayout(false);
            this.flowLayoutPanel1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox m_GrpFileList;
        private System.Windows.Forms.FlowLayoutPanel m_flowOperation;
        private System.Windows.Forms.Button m_btnAdd;
        private System.Windows.Forms.Button m_btnDelete;
        private System.Windows.Forms.ListView m_lvFileList;
        private System.Windows.Forms.ColumnHeader m_colType;
        private System.Windows.Forms.ColumnHeader m_colTitle;
        private System.Windows.Forms.ColumnHeader m_colAuthor;
        private System.Windows.Forms.ColumnHeader m_colStatus;
        private System.Windows.Forms.ColumnHeader m_colErrorMsg;
        private System.Windows.Forms.ColumnHeader m_colProcessBeginTime;
        private System.Windows.Forms.ColumnHeader m_colProcessEndTime;
        private System.Windows.Forms.Button m_btnDeleteAll;
        private System.Windows.Forms.FlowLayoutPanel m_flowBasic;
        private System.Windows.Forms.Button m_btnExit;
        private System.Windows.Forms.Button m_btnCancel;
        private System.Windows.Forms.Button m_btnStart;
        private System.Windows.Forms.GroupBox m_GrpStatus;
        private System.Windows.Forms.Label m_lblStatus;
        private System.Windows.Forms.ProgressBar m_progressStatus;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
        private System.Windows.Forms.CheckBox m_chkSaveList;
        private System.Windows.Forms.ColumnHeader m_colPath;
        private System.Windows.Forms.Timer m_tmrUpdate;
    }
}
