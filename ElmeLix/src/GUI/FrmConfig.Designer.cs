namespace ElmeLix.GUI
{
    partial class FrmConfig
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
            this.grpNetwork = new System.Windows.Forms.GroupBox();
            this.grpDocument = new System.Windows.Forms.GroupBox();
            this.grpAVI = new System.Windows.Forms.GroupBox();
            this.lblUserID = new System.Windows.Forms.Label();
            this.txtUserID = new System.Windows.Forms.TextBox();
            this.lblUserPwd = new System.Windows.Forms.Label();
            this.txtUserPwd = new System.Windows.Forms.TextBox();
            this.lblServerIP = new System.Windows.Forms.Label();
            this.txtServerIP = new System.Windows.Forms.TextBox();
            this.lblDBServerIP = new System.Windows.Forms.Label();
            this.txtDBServerIP = new System.Windows.Forms.TextBox();
            this.lblDatabase = new System.Windows.Forms.Label();
            this.txtDatabase = new System.Windows.Forms.TextBox();
            this.lblAVIPath = new System.Windows.Forms.Label();
            this.txtAVIPath = new System.Windows.Forms.TextBox();
            this.lblImgPath = new System.Windows.Forms.Label();
            this.txtImgPath = new System.Windows.Forms.TextBox();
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
            this.btnSave = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            this.grpNetwork.SuspendLayout();
            this.grpDocument.SuspendLayout();
            this.grpAVI.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudCapBeginTime)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudCapGapTime)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudAsysGapTime)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudColorBoundry)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudPixelBoundry)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudSearchWidth)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudSearchHeight)).BeginInit();
            this.SuspendLayout();
            // 
            // grpNetwork
            // 
            this.grpNetwork.Controls.Add(this.lblUserID);
            this.grpNetwork.Controls.Add(this.txtUserID);
            this.grpNetwork.Controls.Add(this.lblUserPwd);
            this.grpNetwork.Controls.Add(this.txtUserPwd);
            this.grpNetwork.Controls.Add(this.lblServerIP);
            this.grpNetwork.Controls.Add(this.txtServerIP);
            this.grpNetwork.Controls.Add(this.lblDBServerIP);
            this.grpNetwork.Controls.Add(this.txtDBServerIP);
            this.grpNetwork.Controls.Add(this.lblDatabase);
            this.grpNetwork.Controls.Add(this.txtDatabase);
            this.grpNetwork.Location = new System.Drawing.Point(12, 12);
            this.grpNetwork.Name = "grpNetwork";
            this.grpNetwork.Size = new System.Drawing.Size(290, 186);
            this.grpNetwork.TabIndex = 0;
            this.grpNetwork.TabStop = false;
            this.grpNetwork.Text = "네트워크";
            // 
            // grpDocument
            // 
            this.grpDocument.Controls.Add(this.lblAVIPath);
            this.grpDocument.Controls.Add(this.txtAVIPath);
            this.grpDocument.Controls.Add(this.lblImgPath);
            this.grpDocument.Controls.Add(this.txtImgPath);
            this.grpDocument.Location = new System.Drawing.Point(12, 206);
            this.grpDocument.Name = "grpDocument";
            this.grpDocument.Size = new System.Drawing.Size(290, 100);
            this.grpDocument.TabIndex = 1;
            this.grpDocument.TabStop = false;
            this.grpDocument.Text = "문서 폴더";
            // 
            // grpAVI
            // 
            this.grpAVI.Controls.Add(this.lblCapBeginTime);
            this.grpAVI.Controls.Add(this.nudCapBeginTime);
            this.grpAVI.Controls.Add(this.lblCapGapTime);
            this.grpAVI.Controls.Add(this.nudCapGapTime);
            this.grpAVI.Controls.Add(this.lblAsysGapTime);
            this.grpAVI.Controls.Add(this.nudAsysGapTime);
            this.grpAVI.Controls.Add(this.lblColorBoundry);
            this.grpAVI.Controls.Add(this.nudColorBoundry);
            this.grpAVI.Controls.Add(this.lblPixelBoundry);
            this.grpAVI.Controls.Add(this.nudPixelBoundry);
            this.grpAVI.Controls.Add(this.lblSearchWidth);
            this.grpAVI.Controls.Add(this.nudSearchWidth);
            this.grpAVI.Controls.Add(this.lblSearchHeight);
            this.grpAVI.Controls.Add(this.nudSearchHeight);
            this.grpAVI.Location = new System.Drawing.Point(314, 12);
            this.grpAVI.Name = "grpAVI";
            this.grpAVI.Size = new System.Drawing.Size(290, 294);
            this.grpAVI.TabIndex = 2;
            this.grpAVI.TabStop = false;
            this.grpAVI.Text = "동영상 캡쳐";
            // 
            // lblUserID
            // 
            this.lblUserID.AutoSize = true;
            this.lblUserID.Location = new System.Drawing.Point(14, 32);
            this.lblUserID.Name = "lblUserID";
            this.lblUserID.Size = new System.Drawing.Size(90, 12);
            this.lblUserID.TabIndex = 20;
            this.lblUserID.Text = "회원아이디";
            // 
            // txtUserID
            // 
            this.txtUserID.Location = new System.Drawing.Point(110, 28);
            this.txtUserID.Name = "txtUserID";
            this.txtUserID.Size = new System.Drawing.Size(165, 21);
            this.txtUserID.TabIndex = 0;
            // 
            // lblUserPwd
            // 
            this.lblUserPwd.AutoSize = true;
            this.lblUserPwd.Location = new System.Drawing.Point(14, 62);
            this.lblUserPwd.Name = "lblUserPwd";
            this.lblUserPwd.Size = new System.Drawing.Size(90, 12);
            this.lblUserPwd.TabIndex = 21;
            this.lblUserPwd.Text = "패스워드";
            // 
            // txtUserPwd
            // 
            this.txtUserPwd.Location = new System.Drawing.Point(110, 58);
            this.txtUserPwd.Name = "txtUserPwd";
            this.txtUserPwd.PasswordChar = '*';
            this.txtUserPwd.Size = new System.Drawing.Size(165, 21);
            this.txtUserPwd.TabIndex = 1;
            // 
            // lblServerIP
            // 
            this.lblServerIP.AutoSize = true;
            this.lblServerIP.Location = new System.Drawing.Point(14, 92);
            this.lblServerIP.Name = "lblServerIP";
            this.lblServerIP.Size = new System.Drawing.Size(90, 12);
            this.lblServerIP.TabIndex = 22;
            this.lblServerIP.Text = "접속아이피";
            // 
            // txtServerIP
            // 
            this.txtServerIP.Location = new System.Drawing.Point(110, 88);
            this.txtServerIP.Name = "txtServerIP";
            this.txtServerIP.Size = new System.Drawing.Size(165, 21);
            this.txtServerIP.TabIndex = 2;
            // 
            // lblDBServerIP
            // 
            this.lblDBServerIP.AutoSize = true;
            this.lblDBServerIP.Location = new System.Drawing.Point(14, 122);
            this.lblDBServerIP.Name = "lblDBServerIP";
            this.lblDBServerIP.Size = new System.Drawing.Size(90, 12);
            this.lblDBServerIP.TabIndex = 23;
            this.lblDBServerIP.Text = "DB 서버 아이피";
            // 
            // txtDBServerIP
            // 
            this.txtDBServerIP.Location = new System.Drawing.Point(110, 118);
            this.txtDBServerIP.Name = "txtDBServerIP";
            this.txtDBServerIP.Size = new System.Drawing.Size(165, 21);
            this.txtDBServerIP.TabIndex = 3;
            // 
            // lblDatabase
            // 
            this.lblDatabase.AutoSize = true;
            this.lblDatabase.Location = new System.Drawing.Point(14, 152);
            this.lblDatabase.Name = "lblDatabase";
            this.lblDatabase.Size = new System.Drawing.Size(90, 12);
            this.lblDatabase.TabIndex = 24;
            this.lblDatabase.Text = "프로젝트 파일";
            // 
            // txtDatabase
            // 
            this.txtDatabase.Location = new System.Drawing.Point(110, 148);
            this.txtDatabase.Name = "txtDatabase";
            this.txtDatabase.Size = new System.Drawing.Size(165, 21);
            this.txtDatabase.TabIndex = 4;
            // 
            // lblAVIPath
            // 
            this.lblAVIPath.AutoSize = true;
            this.lblAVIPath.Location = new System.Drawing.Point(14, 32);
            this.lblAVIPath.Name = "lblAVIPath";
            this.lblAVIPath.Size = new System.Drawing.Size(90, 12);
            this.lblAVIPath.TabIndex = 20;
            this.lblAVIPath.Text = "동영상 폴더";
            // 
            // txtAVIPath
            // 
            this.txtAVIPath.Location = new System.Drawing.Point(110, 28);
            this.txtAVIPath.Name = "txtAVIPath";
            this.txtAVIPath.Size = new System.Drawing.Size(165, 21);
            this.txtAVIPath.TabIndex = 0;
            // 
            // lblImgPath
            // 
            this.lblImgPath.AutoSize = true;
            this.lblImgPath.Location = new System.Drawing.Point(14, 62);
            this.lblImgPath.Name = "lblImgPath";
            this.lblImgPath.Size = new System.Drawing.Size(90, 12);
            this.lblImgPath.TabIndex = 21;
            this.lblImgPath.Text = "이미지 폴더";
            // 
            // txtImgPath
            // 
            this.txtImgPath.Location = new System.Drawing.Point(110, 58);
            this.txtImgPath.Name = "txtImgPath";
            this.txtImgPath.Size = new System.Drawing.Size(165, 21);
            this.txtImgPath.TabIndex = 1;
            // 
            // lblCapBeginTime
            // 
            this.lblCapBeginTime.AutoSize = true;
            this.lblCapBeginTime.Location = new System.Drawing.Point(14, 32);
            this.lblCapBeginTime.Name = "lblCapBeginTime";
            this.lblCapBeginTime.Size = new System.Drawing.Size(130, 12);
            this.lblCapBeginTime.TabIndex = 20;
            this.lblCapBeginTime.Text = "캡쳐 시작 시간(초)";
            // 
            // nudCapBeginTime
            // 
            this.nudCapBeginTime.DecimalPlaces = 1;
            this.nudCapBeginTime.Location = new System.Drawing.Point(170, 28);
            this.nudCapBeginTime.Maximum = new decimal(new int[] { 100000, 0, 0, 0 });
            this.nudCapBeginTime.Name = "nudCapBeginTime";
            this.nudCapBeginTime.Size = new System.Drawing.Size(100, 21);
            this.nudCapBeginTime.TabIndex = 0;
            // 
            // lblCapGapTime
            // 
            this.lblCapGapTime.AutoSize = true;
            this.lblCapGapTime.Location = new System.Drawing.Point(14, 64);
            this.lblCapGapTime.Name = "lblCapGapTime";
            this.lblCapGapTime.Size = new System.Drawing.Size(130, 12);
            this.lblCapGapTime.TabIndex = 21;
            this.lblCapGapTime.Text = "캡쳐 후 대기 시간(초)";
            // 
            // nudCapGapTime
            // 
            this.nudCapGapTime.DecimalPlaces = 1;
            this.nudCapGapTime.Location = new System.Drawing.Point(170, 60);
            this.nudCapGapTime.Maximum = new decimal(new int[] { 100000, 0, 0, 0 });
            this.nudCapGapTime.Name = "nudCapGapTime";
            this.nudCapGapTime.Size = new System.Drawing.Size(100, 21);
            this.nudCapGapTime.TabIndex = 1;
            // 
            // lblAsysGapTime
            // 
            this.lblAsysGapTime.AutoSize = true;
            this.lblAsysGapTime.Location = new System.Drawing.Point(14, 96);
            this.lblAsysGapTime.Name = "lblAsysGapTime";
            this.lblAsysGapTime.Size = new System.Drawing.Size(130, 12);
            this.lblAsysGapTime.TabIndex = 22;
            this.lblAsysGapTime.Text = "비교 간격(초)";
            // 
            // nudAsysGapTime
            // 
            this.nudAsysGapTime.DecimalPlaces = 1;
            this.nudAsysGapTime.Increment = new decimal(new int[] { 1, 0, 0, 65536 });
            this.nudAsysGapTime.Location = new System.Drawing.Point(170, 92);
            this.nudAsysGapTime.Maximum = new decimal(new int[] { 100000, 0, 0, 0 });
            this.nudAsysGapTime.Name = "nudAsysGapTime";
            this.nudAsysGapTime.Size = new System.Drawing.Size(100, 21);
            this.nudAsysGapTime.TabIndex = 2;
            // 
            // lblColorBoundry
            // 
            this.lblColorBoundry.AutoSize = true;
            this.lblColorBoundry.Location = new System.Drawing.Point(14, 128);
            this.lblColorBoundry.Name = "lblColorBoundry";
            this.lblColorBoundry.Size = new System.Drawing.Size(130, 12);
            this.lblColorBoundry.TabIndex = 23;
            this.lblColorBoundry.Text = "색상 차이 경계값";
            // 
            // nudColorBoundry
            // 
            this.nudColorBoundry.Location = new System.Drawing.Point(170, 124);
            this.nudColorBoundry.Maximum = new decimal(new int[] { 100000, 0, 0, 0 });
            this.nudColorBoundry.Name = "nudColorBoundry";
            this.nudColorBoundry.Size = new System.Drawing.Size(100, 21);
            this.nudColorBoundry.TabIndex = 3;
            // 
            // lblPixelBoundry
            // 
            this.lblPixelBoundry.AutoSize = true;
            this.lblPixelBoundry.Location = new System.Drawing.Point(14, 160);
            this.lblPixelBoundry.Name = "lblPixelBoundry";
            this.lblPixelBoundry.Size = new System.Drawing.Size(130, 12);
            this.lblPixelBoundry.TabIndex = 24;
            this.lblPixelBoundry.Text = "변화 픽셀 경계값";
            // 
            // nudPixelBoundry
            // 
            this.nudPixelBoundry.Location = new System.Drawing.Point(170, 156);
            this.nudPixelBoundry.Maximum = new decimal(new int[] { 100000, 0, 0, 0 });
            this.nudPixelBoundry.Name = "nudPixelBoundry";
            this.nudPixelBoundry.Size = new System.Drawing.Size(100, 21);
            this.nudPixelBoundry.TabIndex = 4;
            // 
            // lblSearchWidth
            // 
            this.lblSearchWidth.AutoSize = true;
            this.lblSearchWidth.Location = new System.Drawing.Point(14, 192);
            this.lblSearchWidth.Name = "lblSearchWidth";
            this.lblSearchWidth.Size = new System.Drawing.Size(130, 12);
            this.lblSearchWidth.TabIndex = 25;
            this.lblSearchWidth.Text = "검색 영역 너비";
            // 
            // nudSearchWidth
            // 
            this.nudSearchWidth.Location = new System.Drawing.Point(170, 188);
            this.nudSearchWidth.Maximum = new decimal(new int[] { 100000, 0, 0, 0 });
            this.nudSearchWidth.Name = "nudSearchWidth";
            this.nudSearchWidth.Size = new System.Drawing.Size(100, 21);
            this.nudSearchWidth.TabIndex = 5;
            // 
            // lblSearchHeight
            // 
            this.lblSearchHeight.AutoSize = true;
            this.lblSearchHeight.Location = new System.Drawing.Point(14, 224);
            this.lblSearchHeight.Name = "lblSearchHeight";
            this.lblSearchHeight.Size = new System.Drawing.Size(130, 12);
            this.lblSearchHeight.TabIndex = 26;
            this.lblSearchHeight.Text = "검색 영역 높이";
            // 
            // nudSearchHeight
            // 
            this.nudSearchHeight.Location = new System.Drawing.Point(170, 220);
            this.nudSearchHeight.Maximum = new decimal(new int[] { 100000, 0, 0, 0 });
            this.nudSearchHeight.Name = "nudSearchHeight";
            this.nudSearchHeight.Size = new System.Drawing.Size(100, 21);
            this.nudSearchHeight.TabIndex = 6;
            // 
            // btnSave
            // 
            this.btnSave.Font = new System.Drawing.Font("Gulim", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.btnSave.ForeColor = System.Drawing.Color.Firebrick;
            this.btnSave.Image = global::ElmeLix.Properties.Resources.ico_savedata;
            this.btnSave.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnSave.Location = new System.Drawing.Point(428, 318);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(84, 25);
            this.btnSave.TabIndex = 3;
            this.btnSave.Text = "저장";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnClose
            // 
            this.btnClose.Location = new System.Drawing.Point(520, 318);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(84, 25);
            this.btnClose.TabIndex = 4;
            this.btnClose.Text = "닫기";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // FrmConfig
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.WhiteSmoke;
            this.ClientSize = new System.Drawing.Size(618, 356);
            this.Controls.Add(this.grpNetwork);
            this.Controls.Add(this.grpDocument);
            this.Controls.Add(this.grpAVI);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.btnClose);
            this.Font = new System.Drawing.Font("Gulim", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.ShowIcon = false;
            this.MaximizeBox = false;
            this.Name = "FrmConfig";
            this.Text = "환경설정";
            this.Load += new System.EventHandler(this.FrmConfig_Load);
            this.grpNetwork.ResumeLayout(false);
            this.grpNetwork.PerformLayout();
            this.grpDocument.ResumeLayout(false);
            this.grpDocument.PerformLayout();
            this.grpAVI.ResumeLayout(false);
            this.grpAVI.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudCapBeginTime)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudCapGapTime)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudAsysGapTime)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudColorBoundry)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudPixelBoundry)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudSearchWidth)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudSearchHeight)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.GroupBox grpNetwork;
        private System.Windows.Forms.GroupBox grpDocument;
        private System.Windows.Forms.GroupBox grpAVI;
        private System.Windows.Forms.Label lblUserID;
        private System.Windows.Forms.TextBox txtUserID;
        private System.Windows.Forms.Label lblUserPwd;
        private System.Windows.Forms.TextBox txtUserPwd;
        private System.Windows.Forms.Label lblServerIP;
        private System.Windows.Forms.TextBox txtServerIP;
        private System.Windows.Forms.Label lblDBServerIP;
        private System.Windows.Forms.TextBox txtDBServerIP;
        private System.Windows.Forms.Label lblDatabase;
        private System.Windows.Forms.TextBox txtDatabase;
        private System.Windows.Forms.Label lblAVIPath;
        private System.Windows.Forms.TextBox txtAVIPath;
        private System.Windows.Forms.Label lblImgPath;
        private System.Windows.Forms.TextBox txtImgPath;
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
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.Button btnClose;
    }
}
