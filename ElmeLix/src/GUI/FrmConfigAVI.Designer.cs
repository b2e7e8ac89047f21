namespace ElmeLix.GUI
{
    partial class FrmConfigAVI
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
            this.lblCapBeginTime = new System.Windows.Forms.Label();
            this.nudCapBeginTime = new System.Windows.Forms.NumericUpDown();
            this.lblCapGapTime = new System.Windows.Forms.Label();
            this.nudCapGapTime = new System.Windows.Forms.NumericUpDown();
            this.lblAsysGapTime = new System.Windows.Forms.Label();
            this.nudAsysGapTime = new System.Windows.Forms.NumericUpDown();
            this.lblColorBoundry = new System.Windows.Forms.Label();
            this.nudColorBoundry = new System.Windows.Forms.NumericUpDown();
            this.lblPixelBoundry = new System.Windows.Forms.Label();
            this.nudPixelBoundry = new System.Windows.Forms.NumericUpDown();
            this.lblSearchWidth = new System.Windows.Forms.Label();
            this.nudSearchWidth = new System.Windows.Forms.NumericUpDown();
            this.lblSearchHeight = new System.Windows.Forms.Label();
            this.nudSearchHeight = new System.Windows.Forms.NumericUpDown();
            this.lblBrightDeg = new System.Windows.Forms.Label();
            this.nudBrightDeg = new System.Windows.Forms.NumericUpDown();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.nudCapBeginTime)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudCapGapTime)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudAsysGapTime)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudColorBoundry)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudPixelBoundry)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudSearchWidth)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudSearchHeight)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudBrightDeg)).BeginInit();
            this.SuspendLayout();
            // 
            // lblCapBeginTime
            // 
            this.lblCapBeginTime.AutoSize = true;
            this.lblCapBeginTime.Location = new System.Drawing.Point(20, 24);
            this.lblCapBeginTime.Name = "lblCapBeginTime";
            this.lblCapBeginTime.Size = new System.Drawing.Size(130, 12);
            this.lblCapBeginTime.TabIndex = 20;
            this.lblCapBeginTime.Text = "캡쳐 시작 시간(초)";
            // 
            // nudCapBeginTime
            // 
            this.nudCapBeginTime.DecimalPlaces = 1;
            this.nudCapBeginTime.Location = new System.Drawing.Point(176, 20);
            this.nudCapBeginTime.Maximum = new decimal(new int[] { 100000, 0, 0, 0 });
            this.nudCapBeginTime.Name = "nudCapBeginTime";
            this.nudCapBeginTime.Size = new System.Drawing.Size(100, 21);
            this.nudCapBeginTime.TabIndex = 0;
            // 
            // lblCapGapTime
            // 
            this.lblCapGapTime.AutoSize = true;
            this.lblCapGapTime.Location = new System.Drawing.Point(20, 56);
            this.lblCapGapTime.Name = "lblCapGapTime";
            this.lblCapGapTime.Size = new System.Drawing.Size(130, 12);
            this.lblCapGapTime.TabIndex = 21;
            this.lblCapGapTime.Text = "캡쳐 후 대기 시간(초)";
            // 
            // nudCapGapTime
            // 
            this.nudCapGapTime.DecimalPlaces = 1;
            this.nudCapGapTime.Location = new System.Drawing.Point(176, 52);
            this.nudCapGapTime.Maximum = new decimal(new int[] { 100000, 0, 0, 0 });
            this.nudCapGapTime.Name = "nudCapGapTime";
            this.nudCapGapTime.Size = new System.Drawing.Size(100, 21);
            this.nudCapGapTime.TabIndex = 1;
            // 
            // lblAsysGapTime
            // 
            this.lblAsysGapTime.AutoSize = true;
            this.lblAsysGapTime.Location = new System.Drawing.Point(20, 88);
            this.lblAsysGapTime.Name = "lblAsysGapTime";
            this.lblAsysGapTime.Size = new System.Drawing.Size(130, 12);
            this.lblAsysGapTime.TabIndex = 22;
            this.lblAsysGapTime.Text = "비교 간격(초)";
            // 
            // nudAsysGapTime
            // 
            this.nudAsysGapTime.DecimalPlaces = 1;
            this.nudAsysGapTime.Increment = new decimal(new int[] { 1, 0, 0, 65536 });
            this.nudAsysGapTime.Location = new System.Drawing.Point(176, 84);
            this.nudAsysGapTime.Maximum = new decimal(new int[] { 100000, 0, 0, 0 });
            this.nudAsysGapTime.Name = "nudAsysGapTime";
            this.nudAsysGapTime.Size = new System.Drawing.Size(100, 21);
            this.nudAsysGapTime.TabIndex = 2;
            // 
            // lblColorBoundry
            // 
            this.lblColorBoundry.AutoSize = true;
            this.lblColorBoundry.Location = new System.Drawing.Point(20, 120);
            this.lblColorBoundry.Name = "lblColorBoundry";
            this.lblColorBoundry.Size = new System.Drawing.Size(130, 12);
            this.lblColorBoundry.TabIndex = 23;
            this.lblColorBoundry.Text = "색상 차이 경계값";
            // 
            // nudColorBoundry
            // 
            this.nudColorBoundry.Location = new System.Drawing.Point(176, 116);
            this.nudColorBoundry.Maximum = new decimal(new int[] { 100000, 0, 0, 0 });
            this.nudColorBoundry.Name = "nudColorBoundry";
            this.nudColorBoundry.Size = new System.Drawing.Size(100, 21);
            this.nudColorBoundry.TabIndex = 3;
            // 
            // lblPixelBoundry
            // 
            this.lblPixelBoundry.AutoSize = true;
            this.lblPixelBoundry.Location = new System.Drawing.Point(20, 152);
            this.lblPixelBoundry.Name = "lblPixelBoundry";
            this.lblPixelBoundry.Size = new System.Drawing.Size(130, 12);
            this.lblPixelBoundry.TabIndex = 24;
            this.lblPixelBoundry.Text = "변화 픽셀 경계값";
            // 
            // nudPixelBoundry
            // 
            this.nudPixelBoundry.Location = new System.Drawing.Point(176, 148);
            this.nudPixelBoundry.Maximum = new decimal(new int[] { 100000, 0, 0, 0 });
            this.nudPixelBoundry.Name = "nudPixelBoundry";
            this.nudPixelBoundry.Size = new System.Drawing.Size(100, 21);
            this.nudPixelBoundry.TabIndex = 4;
            // 
            // lblSearchWidth
            // 
            this.lblSearchWidth.AutoSize = true;
            this.lblSearchWidth.Location = new System.Drawing.Point(20, 184);
            this.lblSearchWidth.Name = "lblSearchWidth";
            this.lblSearchWidth.Size = new System.Drawing.Size(130, 12);
            this.lblSearchWidth.TabIndex = 25;
            this.lblSearchWidth.Text = "검색 영역 너비";
            // 
            // nudSearchWidth
            // 
            this.nudSearchWidth.Location = new System.Drawing.Point(176, 180);
            this.nudSearchWidth.Maximum = new decimal(new int[] { 100000, 0, 0, 0 });
            this.nudSearchWidth.Name = "nudSearchWidth";
            this.nudSearchWidth.Size = new System.Drawing.Size(100, 21);
            this.nudSearchWidth.TabIndex = 5;
            // 
            // lblSearchHeight
            // 
            this.lblSearchHeight.AutoSize = true;
            this.lblSearchHeight.Location = new System.Drawing.Point(20, 216);
            this.lblSearchHeight.Name = "lblSearchHeight";
            this.lblSearchHeight.Size = new System.Drawing.Size(130, 12);
            this.lblSearchHeight.TabIndex = 26;
            this.lblSearchHeight.Text = "검색 영역 높이";
            // 
            // nudSearchHeight
            // 
            this.nudSearchHeight.Location = new System.Drawing.Point(176, 212);
            this.nudSearchHeight.Maximum = new decimal(new int[] { 100000, 0, 0, 0 });
            this.nudSearchHeight.Name = "nudSearchHeight";
            this.nudSearchHeight.Size = new System.Drawing.Size(100, 21);
            this.nudSearchHeight.TabIndex = 6;
            // 
            // lblBrightDeg
            // 
            this.lblBrightDeg.AutoSize = true;
            this.lblBrightDeg.Location = new System.Drawing.Point(20, 248);
            this.lblBrightDeg.Name = "lblBrightDeg";
            this.lblBrightDeg.Size = new System.Drawing.Size(130, 12);
            this.lblBrightDeg.TabIndex = 27;
            this.lblBrightDeg.Text = "밝기";
            // 
            // nudBrightDeg
            // 
            this.nudBrightDeg.Minimum = new decimal(new int[] { 100000, 0, 0, -2147483648 });
            this.nudBrightDeg.Location = new System.Drawing.Point(176, 244);
            this.nudBrightDeg.Maximum = new decimal(new int[] { 100000, 0, 0, 0 });
            this.nudBrightDeg.Name = "nudBrightDeg";
            this.nudBrightDeg.Size = new System.Drawing.Size(100, 21);
            this.nudBrightDeg.TabIndex = 7;
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(100, 284);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(84, 25);
            this.btnOK.TabIndex = 8;
            this.btnOK.Text = "확인";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(192, 284);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(84, 25);
            this.btnCancel.TabIndex = 9;
            this.btnCancel.Text = "취소";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // FrmConfigAVI
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.WhiteSmoke;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(300, 326);
            this.Controls.Add(this.lblCapBeginTime);
            this.Controls.Add(this.nudCapBeginTime);
            this.Controls.Add(this.lblCapGapTime);
            this.Controls.Add(this.nudCapGapTime);
            this.Controls.Add(this.lblAsysGapTime);
            this.Controls.Add(this.nudAsysGapTime);
            this.Controls.Add(this.lblColorBoundry);
            this.Controls.Add(this.nudColorBoundry);
            this.Controls.Add(this.lblPixelBoundry);
            this.Controls.Add(this.nudPixelBoundry);
            this.Controls.Add(this.lblSearchWidth);
            this.Controls.Add(this.nudSearchWidth);
            this.Controls.Add(this.lblSearchHeight);
            this.Controls.Add(this.nudSearchHeight);
            this.Controls.Add(this.lblBrightDeg);
            this.Controls.Add(this.nudBrightDeg);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.Font = new System.Drawing.Font("Gulim", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmConfigAVI";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "캡쳐 설정";
            this.Load += new System.EventHandler(this.FrmConfigAVI_Load);
            ((System.ComponentModel.ISupportInitialize)(this.nudCapBeginTime)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudCapGapTime)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudAsysGapTime)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudColorBoundry)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudPixelBoundry)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudSearchWidth)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudSearchHeight)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudBrightDeg)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label lblCapBeginTime;
        private System.Windows.Forms.NumericUpDown nudCapBeginTime;
        private System.Windows.Forms.Label lblCapGapTime;
        private System.Windows.Forms.NumericUpDown nudCapGapTime;
        private System.Windows.Forms.Label lblAsysGapTime;
        private System.Windows.Forms.NumericUpDown nudAsysGapTime;
        private System.Windows.Forms.Label lblColorBoundry;
        private System.Windows.Forms.NumericUpDown nudColorBoundry;
        private System.Windows.Forms.Label lblPixelBoundry;
        private System.Windows.Forms.NumericUpDown nudPixelBoundry;
        private System.Windows.Forms.Label lblSearchWidth;
        private System.Windows.Forms.NumericUpDown nudSearchWidth;
        private System.Windows.Forms.Label lblSearchHeight;
        private System.Windows.Forms.NumericUpDown nudSearchHeight;
        private System.Windows.Forms.Label lblBrightDeg;
        private System.Windows.Forms.NumericUpDown nudBrightDeg;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCancel;
    }
}
