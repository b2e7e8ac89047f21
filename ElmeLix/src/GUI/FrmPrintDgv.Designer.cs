namespace ElmeLix.GUI
{
    partial class FrmPrintDgv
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
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnPrint = new System.Windows.Forms.Button();
            this.txtTitle = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.btnSetFont = new System.Windows.Forms.Button();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.btnSetupPage = new System.Windows.Forms.Button();
            this.btnSetPrint = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.chklColumn = new System.Windows.Forms.CheckedListBox();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(317, 232);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(86, 23);
            this.btnCancel.TabIndex = 25;
            this.btnCancel.Text = "취소";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnPrint
            // 
            this.btnPrint.BackColor = System.Drawing.Color.Sienna;
            this.btnPrint.Font = new System.Drawing.Font("굴림", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.btnPrint.ForeColor = System.Drawing.Color.White;
            this.btnPrint.Location = new System.Drawing.Point(190, 232);
            this.btnPrint.Name = "btnPrint";
            this.btnPrint.Size = new System.Drawing.Size(121, 23);
            this.btnPrint.TabIndex = 24;
            this.btnPrint.Text = "출력합니다";
            this.btnPrint.UseVisualStyleBackColor = false;
            this.btnPrint.Click += new System.EventHandler(this.btnPrint_Click);
            // 
            // txtTitle
            // 
            this.txtTitle.Location = new System.Drawing.Point(15, 128);
            this.txtTitle.Multiline = true;
            this.txtTitle.Name = "txtTitle";
            this.txtTitle.Size = new System.Drawing.Size(183, 48);
            this.txtTitle.TabIndex = 23;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(15, 112);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(109, 12);
            this.label2.TabIndex = 22;
            this.label2.Text = "출력물의 상단 제목";
            // 
            // btnSetFont
            // 
            this.btnSetFont.Location = new System.Drawing.Point(15, 62);
            this.btnSetFont.Name = "btnSetFont";
            this.btnSetFont.Size = new System.Drawing.Size(183, 23);
            this.btnSetFont.TabIndex = 21;
            this.btnSetFont.Text = "인쇄 폰트설정";
            this.btnSetFont.UseVisualStyleBackColor = true;
            this.btnSetFont.Click += new System.EventHandler(this.btnSetFont_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.btnSetupPage);
            this.groupBox1.Controls.Add(this.btnSetPrint);
            this.groupBox1.Controls.Add(this.btnSetFont);
            this.groupBox1.Controls.Add(this.txtTitle);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Location = new System.Drawing.Point(192, 20);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(212, 206);
            this.groupBox1.TabIndex = 20;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "출력 설정";
            // 
            // btnSetupPage
            // 
            this.btnSetupPage.Location = new System.Drawing.Point(108, 33);
            this.btnSetupPage.Name = "btnSetupPage";
            this.btnSetupPage.Size = new System.Drawing.Size(90, 23);
            this.btnSetupPage.TabIndex = 28;
            this.btnSetupPage.Text = "페이지설정";
            this.btnSetupPage.UseVisualStyleBackColor = true;
            this.btnSetupPage.Click += new System.EventHandler(this.btnSetupPage_Click);
            // 
            // btnSetPrint
            // 
            this.btnSetPrint.Location = new System.Drawing.Point(15, 33);
            this.btnSetPrint.Name = "btnSetPrint";
            this.btnSetPrint.Size = new System.Drawing.Size(90, 23);
            this.btnSetPrint.TabIndex = 27;
            this.btnSetPrint.Text = "프린터설정";
            this.btnSetPrint.UseVisualStyleBackColor = true;
            this.btnSetPrint.Click += new System.EventHandler(this.btnSetPrint_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(14, 11);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(107, 12);
            this.label1.TabIndex = 19;
            this.label1.Text = "출력 항목(열) 선택";
            // 
            // chklColumn
            // 
            this.chklColumn.CheckOnClick = true;
            this.chklColumn.FormattingEnabled = true;
            this.chklColumn.Location = new System.Drawing.Point(12, 27);
            this.chklColumn.Name = "chklColumn";
            this.chklColumn.Size = new System.Drawing.Size(170, 228);
            this.chklColumn.TabIndex = 18;
            // 
            // FrmPrintDgv
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.WhiteSmoke;
            this.ClientSize = new System.Drawing.Size(416, 268);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnPrint);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.chklColumn);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "FrmPrintDgv";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "표인쇄";
            this.Load += new System.EventHandler(this.FrmPrintDgv_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnPrint;
        private System.Windows.Forms.TextBox txtTitle;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Button btnSetFont;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.CheckedListBox chklColumn;
        private System.Windows.Forms.Button btnSetPrint;
        private System.Windows.Forms.Button btnSetupPage;
    }
}
