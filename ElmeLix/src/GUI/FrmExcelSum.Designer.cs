namespace ElmeLix.GUI
{
    partial class FrmExcelSum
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
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.tsbHelp = new System.Windows.Forms.ToolStripButton();
            this.tsbExit = new System.Windows.Forms.ToolStripButton();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.cboBiz = new ElmeLix.Control.MultiComboBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.lblPrgMsg = new System.Windows.Forms.Label();
            this.prgExcel = new System.Windows.Forms.ProgressBar();
            this.btnExcel = new System.Windows.Forms.Button();
            this.toolStrip1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolStrip1
            // 
            this.toolStrip1.Font = new System.Drawing.Font("굴림", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.toolStrip1.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsbHelp,
            this.tsbExit});
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(414, 25);
            this.toolStrip1.TabIndex = 0;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // tsbHelp
            // 
            this.tsbHelp.Image = global::ElmeLix.Properties.Resources.ico_help;
            this.tsbHelp.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbHelp.Name = "tsbHelp";
            this.tsbHelp.Size = new System.Drawing.Size(61, 22);
            this.tsbHelp.Text = "도움말";
            this.tsbHelp.Click += new System.EventHandler(this.tsbHelp_Click);
            // 
            // tsbExit
            // 
            this.tsbExit.Image = global::ElmeLix.Properties.Resources.ico_exit;
            this.tsbExit.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbExit.Name = "tsbExit";
            this.tsbExit.Size = new System.Drawing.Size(61, 22);
            this.tsbExit.Text = "창닫기";
            this.tsbExit.Click += new System.EventHandler(this.tsbExit_Click);
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.cboBiz);
            this.groupBox2.Font = new System.Drawing.Font("굴림", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.groupBox2.Location = new System.Drawing.Point(12, 36);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(237, 60);
            this.groupBox2.TabIndex = 1;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "사업코드 선택";
            // 
            // cboBiz
            // 
            this.cboBiz.BackColor = System.Drawing.Color.LightYellow;
            this.cboBiz.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
            this.cboBiz.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboBiz.Font = new System.Drawing.Font("굴림", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.cboBiz.FormattingEnabled = true;
            this.cboBiz.ItemHeight = 15;
            this.cboBiz.Location = new System.Drawing.Point(30, 24);
            this.cboBiz.MaxColCnt = 3;
            this.cboBiz.MaxDropDownItems = 10;
            this.cboBiz.Name = "cboBiz";
            this.cboBiz.Size = new System.Drawing.Size(180, 21);
            this.cboBiz.TabIndex = 0;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.lblPrgMsg);
            this.groupBox1.Controls.Add(this.prgExcel);
            this.groupBox1.Font = new System.Drawing.Font("굴림", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.groupBox1.Location = new System.Drawing.Point(12, 106);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(390, 66);
            this.groupBox1.TabIndex = 2;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "진행 상태";
            // 
            // lblPrgMsg
            // 
            this.lblPrgMsg.Font = new System.Drawing.Font("굴림", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.lblPrgMsg.Location = new System.Drawing.Point(15, 19);
            this.lblPrgMsg.Name = "lblPrgMsg";
            this.lblPrgMsg.Size = new System.Drawing.Size(360, 16);
            this.lblPrgMsg.TabIndex = 0;
            // 
            // prgExcel
            // 
            this.prgExcel.Location = new System.Drawing.Point(15, 40);
            this.prgExcel.Name = "prgExcel";
            this.prgExcel.Size = new System.Drawing.Size(360, 16);
            this.prgExcel.TabIndex = 1;
            // 
            // btnExcel
            // 
            this.btnExcel.BackColor = System.Drawing.Color.Sienna;
            this.btnExcel.Font = new System.Drawing.Font("굴림", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.btnExcel.ForeColor = System.Drawing.Color.White;
            this.btnExcel.Image = global::ElmeLix.Properties.Resources.ico_outexcel;
            this.btnExcel.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnExcel.Location = new System.Drawing.Point(262, 48);
            this.btnExcel.Name = "btnExcel";
            this.btnExcel.Size = new System.Drawing.Size(140, 40);
            this.btnExcel.TabIndex = 3;
            this.btnExcel.Text = "엑셀 출력";
            this.btnExcel.UseVisualStyleBackColor = false;
            this.btnExcel.Click += new System.EventHandler(this.btnExcel_Click);
            // 
            // FrmExcelSum
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.WhiteSmoke;
            this.ClientSize = new System.Drawing.Size(414, 184);
            this.Controls.Add(this.btnExcel);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.toolStrip1);
            this.Font = new System.Drawing.Font("굴림", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Name = "FrmExcelSum";
            this.Text = "하수관거 조사 집계표 엑셀 출력";
            this.Load += new System.EventHandler(this.FrmExcelSum_Load);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton tsbHelp;
        private System.Windows.Forms.ToolStripButton tsbExit;
        private System.Windows.Forms.GroupBox groupBox2;
        private ElmeLix.Control.MultiComboBox cboBiz;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label lblPrgMsg;
        private System.Windows.Forms.ProgressBar prgExcel;
        private System.Windows.Forms.Button btnExcel;
    }
}
