namespace ElmeLix.GUI
{
    partial class FrmRptSample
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
            this.pbSample = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.pbSample)).BeginInit();
            this.SuspendLayout();
            // 
            // pbSample
            // 
            this.pbSample.Location = new System.Drawing.Point(11, 10);
            this.pbSample.Name = "pbSample";
            this.pbSample.Size = new System.Drawing.Size(747, 517);
            this.pbSample.TabIndex = 0;
            this.pbSample.TabStop = false;
            this.pbSample.Click += new System.EventHandler(this.pbSample_Click);
            // 
            // FrmRptSample
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.WhiteSmoke;
            this.ClientSize = new System.Drawing.Size(770, 537);
            this.Controls.Add(this.pbSample);
            this.Name = "FrmRptSample";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Text = "보고서정보 작성 예제";
            this.Load += new System.EventHandler(this.FrmRptSample_Load);
            ((System.ComponentModel.ISupportInitialize)(this.pbSample)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.PictureBox pbSample;
    }
}
