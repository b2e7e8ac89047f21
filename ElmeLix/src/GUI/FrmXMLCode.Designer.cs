namespace ElmeLix.GUI
{
    partial class FrmXMLCode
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
            this.tsCode = new System.Windows.Forms.ToolStrip();
            this.tsbAdd = new System.Windows.Forms.ToolStripButton();
            this.tsbDelete = new System.Windows.Forms.ToolStripButton();
            this.tsbSave = new System.Windows.Forms.ToolStripButton();
            this.tsbHelp = new System.Windows.Forms.ToolStripButton();
            this.dgvCode = new System.Windows.Forms.DataGridView();
            this.tsCode.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvCode)).BeginInit();
            this.SuspendLayout();
            // 
            // tsCode
            // 
            this.tsCode.Font = new System.Drawing.Font("Gulim", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.tsCode.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsbAdd,
            this.tsbDelete,
            this.tsbSave,
            this.tsbHelp});
            this.tsCode.Location = new System.Drawing.Point(0, 0);
            this.tsCode.Name = "tsCode";
            this.tsCode.Size = new System.Drawing.Size(360, 25);
            this.tsCode.TabIndex = 1;
            // 
            // tsbAdd
            // 
            this.tsbAdd.Image = global::ElmeLix.Properties.Resources.sico_add;
            this.tsbAdd.Name = "tsbAdd";
            this.tsbAdd.Size = new System.Drawing.Size(51, 22);
            this.tsbAdd.Text = "추가";
            this.tsbAdd.Click += new System.EventHandler(this.tsbAdd_Click);
            // 
            // tsbDelete
            // 
            this.tsbDelete.Image = global::ElmeLix.Properties.Resources.sico_delete;
            this.tsbDelete.Name = "tsbDelete";
            this.tsbDelete.Size = new System.Drawing.Size(51, 22);
            this.tsbDelete.Text = "삭제";
            this.tsbDelete.Click += new System.EventHandler(this.tsbDelete_Click);
            // 
            // tsbSave
            // 
            this.tsbSave.Image = global::ElmeLix.Properties.Resources.ico_savedata;
            this.tsbSave.Name = "tsbSave";
            this.tsbSave.Size = new System.Drawing.Size(51, 22);
            this.tsbSave.Text = "저장";
            this.tsbSave.Click += new System.EventHandler(this.tsbSave_Click);
            // 
            // tsbHelp
            // 
            this.tsbHelp.Image = global::ElmeLix.Properties.Resources.ico_help;
            this.tsbHelp.Name = "tsbHelp";
            this.tsbHelp.Size = new System.Drawing.Size(63, 22);
            this.tsbHelp.Text = "도움말";
            this.tsbHelp.Click += new System.EventHandler(this.tsbHelp_Click);
            // 
            // dgvCode
            // 
            this.dgvCode.AllowUserToAddRows = false;
            this.dgvCode.AllowUserToDeleteRows = false;
            this.dgvCode.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvCode.BackgroundColor = System.Drawing.Color.White;
            this.dgvCode.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvCode.Location = new System.Drawing.Point(0, 25);
            this.dgvCode.Name = "dgvCode";
            this.dgvCode.RowTemplate.Height = 23;
            this.dgvCode.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvCode.Size = new System.Drawing.Size(360, 375);
            this.dgvCode.TabIndex = 0;
            // 
            // FrmXMLCode
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.WhiteSmoke;
            this.ClientSize = new System.Drawing.Size(360, 400);
            this.Controls.Add(this.dgvCode);
            this.Controls.Add(this.tsCode);
            this.Font = new System.Drawing.Font("Gulim", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.Name = "FrmXMLCode";
            this.ShowIcon = false;
            this.Text = "코드 관리";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmXMLCode_FormClosing);
            this.Load += new System.EventHandler(this.FrmXMLCode_Load);
            this.tsCode.ResumeLayout(false);
            this.tsCode.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvCode)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.ToolStrip tsCode;
        private System.Windows.Forms.ToolStripButton tsbAdd;
        private System.Windows.Forms.ToolStripButton tsbDelete;
        private System.Windows.Forms.ToolStripButton tsbSave;
        private System.Windows.Forms.ToolStripButton tsbHelp;
        private System.Windows.Forms.DataGridView dgvCode;
    }
}
