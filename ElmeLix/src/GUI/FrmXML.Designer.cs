namespace ElmeLix.GUI
{
    partial class FrmXML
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
            this.tsXML = new System.Windows.Forms.ToolStrip();
            this.tslblTable = new System.Windows.Forms.ToolStripLabel();
            this.tscboTable = new System.Windows.Forms.ToolStripComboBox();
            this.tsbAdd = new System.Windows.Forms.ToolStripButton();
            this.tsbDelete = new System.Windows.Forms.ToolStripButton();
            this.tsbSave = new System.Windows.Forms.ToolStripButton();
            this.dgvXML = new System.Windows.Forms.DataGridView();
            this.tsXML.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvXML)).BeginInit();
            this.SuspendLayout();
            // 
            // tsXML
            // 
            this.tsXML.Font = new System.Drawing.Font("Gulim", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.tsXML.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tslblTable,
            this.tscboTable,
            this.tsbAdd,
            this.tsbDelete,
            this.tsbSave});
            this.tsXML.Location = new System.Drawing.Point(0, 0);
            this.tsXML.Name = "tsXML";
            this.tsXML.Size = new System.Drawing.Size(600, 25);
            this.tsXML.TabIndex = 1;
            // 
            // tslblTable
            // 
            this.tslblTable.Name = "tslblTable";
            this.tslblTable.Size = new System.Drawing.Size(41, 22);
            this.tslblTable.Text = "테이블";
            // 
            // tscboTable
            // 
            this.tscboTable.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.tscboTable.Name = "tscboTable";
            this.tscboTable.Size = new System.Drawing.Size(160, 25);
            this.tscboTable.SelectedIndexChanged += new System.EventHandler(this.tscboTable_SelectedIndexChanged);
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
            // dgvXML
            // 
            this.dgvXML.AllowUserToAddRows = false;
            this.dgvXML.AllowUserToDeleteRows = false;
            this.dgvXML.BackgroundColor = System.Drawing.Color.White;
            this.dgvXML.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvXML.Location = new System.Drawing.Point(0, 25);
            this.dgvXML.Name = "dgvXML";
            this.dgvXML.RowTemplate.Height = 23;
            this.dgvXML.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvXML.Size = new System.Drawing.Size(600, 375);
            this.dgvXML.TabIndex = 0;
            // 
            // FrmXML
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.WhiteSmoke;
            this.ClientSize = new System.Drawing.Size(600, 400);
            this.Controls.Add(this.dgvXML);
            this.Controls.Add(this.tsXML);
            this.Font = new System.Drawing.Font("Gulim", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.Name = "FrmXML";
            this.ShowIcon = false;
            this.Text = "XML 편집기";
            this.Load += new System.EventHandler(this.FrmXML_Load);
            this.tsXML.ResumeLayout(false);
            this.tsXML.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvXML)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.ToolStrip tsXML;
        private System.Windows.Forms.ToolStripLabel tslblTable;
        private System.Windows.Forms.ToolStripComboBox tscboTable;
        private System.Windows.Forms.ToolStripButton tsbAdd;
        private System.Windows.Forms.ToolStripButton tsbDelete;
        private System.Windows.Forms.ToolStripButton tsbSave;
        private System.Windows.Forms.DataGridView dgvXML;
    }
}
