namespace ElmeLix.GUI
{
    partial class FrmNotice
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
            this.lblNotice = new System.Windows.Forms.Label();
            this.lnkNotice = new System.Windows.Forms.LinkLabel();
            this.btnClose = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lblNotice
            // 
            this.lblNotice.AutoSize = true;
            this.lblNotice.Location = new System.Drawing.Point(20, 24);
            this.lblNotice.Name = "lblNotice";
            this.lblNotice.Size = new System.Drawing.Size(260, 12);
            this.lblNotice.TabIndex = 2;
            this.lblNotice.Text = "공지사항은 아래 주소를 누르면 웹브라우저로 볼 수 있습니다.";
            // 
            // lnkNotice
            // 
            this.lnkNotice.AutoSize = true;
            this.lnkNotice.Location = new System.Drawing.Point(20, 52);
            this.lnkNotice.Name = "lnkNotice";
            this.lnkNotice.Size = new System.Drawing.Size(300, 12);
            this.lnkNotice.TabIndex = 0;
            this.lnkNotice.TabStop = true;
            this.lnkNotice.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lnkNotice_LinkClicked);
            // 
            // btnClose
            // 
            this.btnClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnClose.Location = new System.Drawing.Point(336, 88);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(84, 25);
            this.btnClose.TabIndex = 1;
            this.btnClose.Text = "닫기";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // FrmNotice
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.WhiteSmoke;
            this.ClientSize = new System.Drawing.Size(440, 130);
            this.Controls.Add(this.lblNotice);
            this.Controls.Add(this.lnkNotice);
            this.Controls.Add(this.btnClose);
            this.Font = new System.Drawing.Font("Gulim", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.Name = "FrmNotice";
            this.ShowIcon = false;
            this.Text = "공지사항";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label lblNotice;
        private System.Windows.Forms.LinkLabel lnkNotice;
        private System.Windows.Forms.Button btnClose;
    }
}
