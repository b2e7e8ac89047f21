namespace ElmeLix.GUI
{
    partial class FrmManageRptNet
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.lblUser = new System.Windows.Forms.Label();
            this.grpUpload = new System.Windows.Forms.GroupBox();
            this.lblUpload = new System.Windows.Forms.Label();
            this.chklLocal = new System.Windows.Forms.CheckedListBox();
            this.btnUpload = new System.Windows.Forms.Button();
            this.grpDownload = new System.Windows.Forms.GroupBox();
            this.lblDownload = new System.Windows.Forms.Label();
            this.chklServer = new System.Windows.Forms.CheckedListBox();
            this.btnDownload = new System.Windows.Forms.Button();
            this.lblStatus = new System.Windows.Forms.Label();
            this.btnHelp = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            this.grpUpload.SuspendLayout();
            this.grpDownload.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblUser
            // 
            this.lblUser.AutoSize = true;
            this.lblUser.Image = global::ElmeLix.Properties.Resources.ico_group;
            this.lblUser.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblUser.Location = new System.Drawing.Point(14, 14);
            this.lblUser.Name = "lblUser";
            this.lblUser.Padding = new System.Windows.Forms.Padding(20, 0, 0, 0);
            this.lblUser.Size = new System.Drawing.Size(90, 12);
            this.lblUser.TabIndex = 0;
            this.lblUser.Text = "사용자 DB :";
            // 
            // grpUpload
            // 
            this.grpUpload.Controls.Add(this.lblUpload);
            this.grpUpload.Controls.Add(this.chklLocal);
            this.grpUpload.Controls.Add(this.btnUpload);
            this.grpUpload.Location = new System.Drawing.Point(12, 38);
            this.grpUpload.Name = "grpUpload";
            this.grpUpload.Size = new System.Drawing.Size(300, 270);
            this.grpUpload.TabIndex = 1;
            this.grpUpload.TabStop = false;
            this.grpUpload.Text = "내보내기 (현재 프로젝트를 서버로)";
            // 
            // lblUpload
            // 
            this.lblUpload.Location = new System.Drawing.Point(10, 20);
            this.lblUpload.Name = "lblUpload";
            this.lblUpload.Size = new System.Drawing.Size(280, 30);
            this.lblUpload.TabIndex = 0;
            this.lblUpload.Text = "올릴 사업을 선택하세요. 서버에 있는 같은 사업은\r\n새로 올린 것으로 바뀝니다.";
            // 
            // chklLocal
            // 
            this.chklLocal.CheckOnClick = true;
            this.chklLocal.FormattingEnabled = true;
            this.chklLocal.Location = new System.Drawing.Point(10, 54);
            this.chklLocal.Name = "chklLocal";
            this.chklLocal.Size = new System.Drawing.Size(280, 164);
            this.chklLocal.TabIndex = 1;
            // 
            // btnUpload
            // 
            this.btnUpload.Font = new System.Drawing.Font("굴림", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.btnUpload.ForeColor = System.Drawing.Color.Firebrick;
            this.btnUpload.Image = global::ElmeLix.Properties.Resources.ico_webdb;
            this.btnUpload.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnUpload.Location = new System.Drawing.Point(170, 230);
            this.btnUpload.Name = "btnUpload";
            this.btnUpload.Size = new System.Drawing.Size(120, 28);
            this.btnUpload.TabIndex = 2;
            this.btnUpload.Text = "업로드";
            this.btnUpload.UseVisualStyleBackColor = true;
            this.btnUpload.Click += new System.EventHandler(this.btnUpload_Click);
            // 
            // grpDownload
            // 
            this.grpDownload.Controls.Add(this.lblDownload);
            this.grpDownload.Controls.Add(this.chklServer);
            this.grpDownload.Controls.Add(this.btnDownload);
            this.grpDownload.Location = new System.Drawing.Point(324, 38);
            this.grpDownload.Name = "grpDownload";
            this.grpDownload.Size = new System.Drawing.Size(300, 270);
            this.grpDownload.TabIndex = 2;
            this.grpDownload.TabStop = false;
            this.grpDownload.Text = "합치기 (서버에서 현재 프로젝트로)";
            // 
            // lblDownload
            // 
            this.lblDownload.Location = new System.Drawing.Point(10, 20);
            this.lblDownload.Name = "lblDownload";
            this.lblDownload.Size = new System.Drawing.Size(280, 30);
            this.lblDownload.TabIndex = 0;
            this.lblDownload.Text = "내려받을 사업을 선택하세요. 이미 있는 보고서번호의\r\n보고서는 합치지 않습니다.";
            // 
            // chklServer
            // 
            this.chklServer.CheckOnClick = true;
            this.chklServer.FormattingEnabled = true;
            this.chklServer.Location = new System.Drawing.Point(10, 54);
            this.chklServer.Name = "chklServer";
            this.chklServer.Size = new System.Drawing.Size(280, 164);
            this.chklServer.TabIndex = 1;
            // 
            // btnDownload
            // 
            this.btnDownload.Font = new System.Drawing.Font("굴림", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.btnDownload.ForeColor = System.Drawing.Color.Firebrick;
            this.btnDownload.Image = global::ElmeLix.Properties.Resources.ico_pcdb;
            this.btnDownload.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnDownload.Location = new System.Drawing.Point(170, 230);
            this.btnDownload.Name = "btnDownload";
            this.btnDownload.Size = new System.Drawing.Size(120, 28);
            this.btnDownload.TabIndex = 2;
            this.btnDownload.Text = "다운로드";
            this.btnDownload.UseVisualStyleBackColor = true;
            this.btnDownload.Click += new System.EventHandler(this.btnDownload_Click);
            // 
            // lblStatus
            // 
            this.lblStatus.AutoSize = true;
            this.lblStatus.ForeColor = System.Drawing.Color.Blue;
            this.lblStatus.Location = new System.Drawing.Point(14, 326);
            this.lblStatus.Name = "lblStatus";
            this.lblStatus.Size = new System.Drawing.Size(0, 12);
            this.lblStatus.TabIndex = 3;
            // 
            // btnHelp
            // 
            this.btnHelp.Image = global::ElmeLix.Properties.Resources.ico_help;
            this.btnHelp.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnHelp.Location = new System.Drawing.Point(440, 318);
            this.btnHelp.Name = "btnHelp";
            this.btnHelp.Size = new System.Drawing.Size(90, 28);
            this.btnHelp.TabIndex = 4;
            this.btnHelp.Text = "도움말";
            this.btnHelp.UseVisualStyleBackColor = true;
            this.btnHelp.Click += new System.EventHandler(this.btnHelp_Click);
            // 
            // btnClose
            // 
            this.btnClose.Location = new System.Drawing.Point(534, 318);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(90, 28);
            this.btnClose.TabIndex = 5;
            this.btnClose.Text = "닫기";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // FrmManageRptNet
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.WhiteSmoke;
            this.ClientSize = new System.Drawing.Size(636, 358);
            this.Controls.Add(this.lblUser);
            this.Controls.Add(this.grpUpload);
            this.Controls.Add(this.grpDownload);
            this.Controls.Add(this.lblStatus);
            this.Controls.Add(this.btnHelp);
            this.Controls.Add(this.btnClose);
            this.Font = new System.Drawing.Font("굴림", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmManageRptNet";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "프로젝트 내보내기/합치기 (인터넷)";
            this.Load += new System.EventHandler(this.FrmManageRptNet_Load);
            this.grpUpload.ResumeLayout(false);
            this.grpDownload.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label lblUser;
        private System.Windows.Forms.GroupBox grpUpload;
        private System.Windows.Forms.Label lblUpload;
        private System.Windows.Forms.CheckedListBox chklLocal;
        private System.Windows.Forms.Button btnUpload;
        private System.Windows.Forms.GroupBox grpDownload;
        private System.Windows.Forms.Label lblDownload;
        private System.Windows.Forms.CheckedListBox chklServer;
        private System.Windows.Forms.Button btnDownload;
        private System.Windows.Forms.Label lblStatus;
        private System.Windows.Forms.Button btnHelp;
        private System.Windows.Forms.Button btnClose;
    }
}
