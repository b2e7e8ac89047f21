namespace ElmeLix.GUI
{
    partial class FrmManageRptPC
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
            this.grpExport = new System.Windows.Forms.GroupBox();
            this.lblExport = new System.Windows.Forms.Label();
            this.chklBiz = new System.Windows.Forms.CheckedListBox();
            this.btnExport = new System.Windows.Forms.Button();
            this.grpMerge = new System.Windows.Forms.GroupBox();
            this.lblMerge = new System.Windows.Forms.Label();
            this.btnMerge = new System.Windows.Forms.Button();
            this.lblStatus = new System.Windows.Forms.Label();
            this.btnHelp = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            this.grpExport.SuspendLayout();
            this.grpMerge.SuspendLayout();
            this.SuspendLayout();
            // 
            // grpExport
            // 
            this.grpExport.Controls.Add(this.lblExport);
            this.grpExport.Controls.Add(this.chklBiz);
            this.grpExport.Controls.Add(this.btnExport);
            this.grpExport.Location = new System.Drawing.Point(12, 12);
            this.grpExport.Name = "grpExport";
            this.grpExport.Size = new System.Drawing.Size(440, 240);
            this.grpExport.TabIndex = 0;
            this.grpExport.TabStop = false;
            this.grpExport.Text = "프로젝트 내보내기 (새 프로젝트 파일로)";
            // 
            // lblExport
            // 
            this.lblExport.AutoSize = true;
            this.lblExport.Location = new System.Drawing.Point(12, 22);
            this.lblExport.Name = "lblExport";
            this.lblExport.Size = new System.Drawing.Size(335, 12);
            this.lblExport.TabIndex = 0;
            this.lblExport.Text = "내보낼 사업을 선택하세요. 보고서와 이상정보도 함께 내보냅니다.";
            // 
            // chklBiz
            // 
            this.chklBiz.CheckOnClick = true;
            this.chklBiz.FormattingEnabled = true;
            this.chklBiz.Location = new System.Drawing.Point(12, 42);
            this.chklBiz.Name = "chklBiz";
            this.chklBiz.Size = new System.Drawing.Size(416, 148);
            this.chklBiz.TabIndex = 1;
            // 
            // btnExport
            // 
            this.btnExport.Font = new System.Drawing.Font("굴림", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.btnExport.ForeColor = System.Drawing.Color.Firebrick;
            this.btnExport.Image = global::ElmeLix.Properties.Resources.ico_savedata;
            this.btnExport.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnExport.Location = new System.Drawing.Point(308, 200);
            this.btnExport.Name = "btnExport";
            this.btnExport.Size = new System.Drawing.Size(120, 28);
            this.btnExport.TabIndex = 2;
            this.btnExport.Text = "내보내기";
            this.btnExport.UseVisualStyleBackColor = true;
            this.btnExport.Click += new System.EventHandler(this.btnExport_Click);
            // 
            // grpMerge
            // 
            this.grpMerge.Controls.Add(this.lblMerge);
            this.grpMerge.Controls.Add(this.btnMerge);
            this.grpMerge.Location = new System.Drawing.Point(12, 262);
            this.grpMerge.Name = "grpMerge";
            this.grpMerge.Size = new System.Drawing.Size(440, 96);
            this.grpMerge.TabIndex = 1;
            this.grpMerge.TabStop = false;
            this.grpMerge.Text = "프로젝트 합치기 (다른 프로젝트 파일을 현재 프로젝트로)";
            // 
            // lblMerge
            // 
            this.lblMerge.Location = new System.Drawing.Point(12, 22);
            this.lblMerge.Name = "lblMerge";
            this.lblMerge.Size = new System.Drawing.Size(416, 30);
            this.lblMerge.TabIndex = 0;
            this.lblMerge.Text = "선택한 프로젝트 파일의 사업, 보고서, 이상정보를 현재 프로젝트에 합칩니다.\r\n이미 있는 보고서번호의 보고서는 합치지 않습니다.";
            // 
            // btnMerge
            // 
            this.btnMerge.Font = new System.Drawing.Font("굴림", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.btnMerge.ForeColor = System.Drawing.Color.Firebrick;
            this.btnMerge.Image = global::ElmeLix.Properties.Resources.ico_fileopen;
            this.btnMerge.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnMerge.Location = new System.Drawing.Point(308, 58);
            this.btnMerge.Name = "btnMerge";
            this.btnMerge.Size = new System.Drawing.Size(120, 28);
            this.btnMerge.TabIndex = 1;
            this.btnMerge.Text = "합치기...";
            this.btnMerge.UseVisualStyleBackColor = true;
            this.btnMerge.Click += new System.EventHandler(this.btnMerge_Click);
            // 
            // lblStatus
            // 
            this.lblStatus.AutoSize = true;
            this.lblStatus.ForeColor = System.Drawing.Color.Blue;
            this.lblStatus.Location = new System.Drawing.Point(14, 376);
            this.lblStatus.Name = "lblStatus";
            this.lblStatus.Size = new System.Drawing.Size(0, 12);
            this.lblStatus.TabIndex = 2;
            // 
            // btnHelp
            // 
            this.btnHelp.Image = global::ElmeLix.Properties.Resources.ico_help;
            this.btnHelp.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnHelp.Location = new System.Drawing.Point(268, 368);
            this.btnHelp.Name = "btnHelp";
            this.btnHelp.Size = new System.Drawing.Size(90, 28);
            this.btnHelp.TabIndex = 3;
            this.btnHelp.Text = "도움말";
            this.btnHelp.UseVisualStyleBackColor = true;
            this.btnHelp.Click += new System.EventHandler(this.btnHelp_Click);
            // 
            // btnClose
            // 
            this.btnClose.Location = new System.Drawing.Point(362, 368);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(90, 28);
            this.btnClose.TabIndex = 4;
            this.btnClose.Text = "닫기";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // FrmManageRptPC
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.WhiteSmoke;
            this.ClientSize = new System.Drawing.Size(464, 408);
            this.Controls.Add(this.grpExport);
            this.Controls.Add(this.grpMerge);
            this.Controls.Add(this.lblStatus);
            this.Controls.Add(this.btnHelp);
            this.Controls.Add(this.btnClose);
            this.Font = new System.Drawing.Font("굴림", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmManageRptPC";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "프로젝트 내보내기/합치기 (내컴퓨터)";
            this.Load += new System.EventHandler(this.FrmManageRptPC_Load);
            this.grpExport.ResumeLayout(false);
            this.grpExport.PerformLayout();
            this.grpMerge.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.GroupBox grpExport;
        private System.Windows.Forms.Label lblExport;
        private System.Windows.Forms.CheckedListBox chklBiz;
        private System.Windows.Forms.Button btnExport;
        private System.Windows.Forms.GroupBox grpMerge;
        private System.Windows.Forms.Label lblMerge;
        private System.Windows.Forms.Button btnMerge;
        private System.Windows.Forms.Label lblStatus;
        private System.Windows.Forms.Button btnHelp;
        private System.Windows.Forms.Button btnClose;
    }
}
