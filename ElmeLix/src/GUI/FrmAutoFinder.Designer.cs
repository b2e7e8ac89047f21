namespace ElmeLix.GUI
{
    partial class FrmAutoFinder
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
            this.tsMain = new System.Windows.Forms.ToolStrip();
            this.tsbOpen = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripLabel1 = new System.Windows.Forms.ToolStripLabel();
            this.lblFolder = new System.Windows.Forms.ToolStripLabel();
            this.tsbFolder = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.tsbAutoCapture = new System.Windows.Forms.ToolStripButton();
            this.tsbCapture = new System.Windows.Forms.ToolStripButton();
            this.toolStripDropDownButton1 = new System.Windows.Forms.ToolStripDropDownButton();
            this.tsbOrgBright = new System.Windows.Forms.ToolStripMenuItem();
            this.tsbIncreBright = new System.Windows.Forms.ToolStripMenuItem();
            this.tsbDecreBright = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripDropDownButton2 = new System.Windows.Forms.ToolStripDropDownButton();
            this.tsbOrgRate = new System.Windows.Forms.ToolStripMenuItem();
            this.tsbIncreRate = new System.Windows.Forms.ToolStripMenuItem();
            this.tsbDecreRate = new System.Windows.Forms.ToolStripMenuItem();
            this.tsbHelper = new System.Windows.Forms.ToolStripButton();
            this.tsbExit = new System.Windows.Forms.ToolStripButton();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.pbxAvi = new System.Windows.Forms.PictureBox();
            this.trackNow = new System.Windows.Forms.TrackBar();
            this.btnPlay = new System.Windows.Forms.Button();
            this.btnPause = new System.Windows.Forms.Button();
            this.btnStop = new System.Windows.Forms.Button();
            this.lblTime = new System.Windows.Forms.Label();
            this.lvwCap = new System.Windows.Forms.ListView();
            this.colFile = new System.Windows.Forms.ColumnHeader();
            this.colTime = new System.Windows.Forms.ColumnHeader();
            this.tsMain.SuspendLayout();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbxAvi)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackNow)).BeginInit();
            this.SuspendLayout();
            // 
            // tsMain
            // 
            this.tsMain.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.tsMain.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsbOpen,
            this.toolStripSeparator1,
            this.toolStripLabel1,
            this.lblFolder,
            this.tsbFolder,
            this.toolStripSeparator2,
            this.tsbAutoCapture,
            this.tsbCapture,
            this.toolStripDropDownButton1,
            this.toolStripDropDownButton2,
            this.tsbHelper,
            this.tsbExit});
            this.tsMain.Location = new System.Drawing.Point(0, 0);
            this.tsMain.Name = "tsMain";
            this.tsMain.Size = new System.Drawing.Size(924, 25);
            this.tsMain.TabIndex = 0;
            // 
            // tsbOpen
            // 
            this.tsbOpen.Image = global::ElmeLix.Properties.Resources.ico_fileopen;
            this.tsbOpen.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbOpen.Name = "tsbOpen";
            this.tsbOpen.Size = new System.Drawing.Size(77, 22);
            this.tsbOpen.Text = "파일열기";
            this.tsbOpen.Click += new System.EventHandler(this.tsbOpen_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 25);
            // 
            // toolStripLabel1
            // 
            this.toolStripLabel1.Name = "toolStripLabel1";
            this.toolStripLabel1.Size = new System.Drawing.Size(53, 22);
            this.toolStripLabel1.Text = "저장폴더";
            // 
            // lblFolder
            // 
            this.lblFolder.ForeColor = System.Drawing.Color.Navy;
            this.lblFolder.Name = "lblFolder";
            this.lblFolder.Size = new System.Drawing.Size(0, 22);
            // 
            // tsbFolder
            // 
            this.tsbFolder.Image = global::ElmeLix.Properties.Resources.ico_projfile;
            this.tsbFolder.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbFolder.Name = "tsbFolder";
            this.tsbFolder.Size = new System.Drawing.Size(77, 22);
            this.tsbFolder.Text = "폴더변경";
            this.tsbFolder.Click += new System.EventHandler(this.tsbFolder_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(6, 25);
            // 
            // tsbAutoCapture
            // 
            this.tsbAutoCapture.Checked = true;
            this.tsbAutoCapture.CheckOnClick = true;
            this.tsbAutoCapture.CheckState = System.Windows.Forms.CheckState.Checked;
            this.tsbAutoCapture.Image = global::ElmeLix.Properties.Resources.avi_autocapture;
            this.tsbAutoCapture.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbAutoCapture.Name = "tsbAutoCapture";
            this.tsbAutoCapture.Size = new System.Drawing.Size(77, 22);
            this.tsbAutoCapture.Text = "자동캡쳐";
            this.tsbAutoCapture.Click += new System.EventHandler(this.tsbAutoCapture_Click);
            // 
            // tsbCapture
            // 
            this.tsbCapture.Image = global::ElmeLix.Properties.Resources.avi_capture;
            this.tsbCapture.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbCapture.Name = "tsbCapture";
            this.tsbCapture.Size = new System.Drawing.Size(77, 22);
            this.tsbCapture.Text = "수동캡쳐";
            this.tsbCapture.Click += new System.EventHandler(this.tsbCapture_Click);
            // 
            // toolStripDropDownButton1
            // 
            this.toolStripDropDownButton1.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsbOrgBright,
            this.tsbIncreBright,
            this.tsbDecreBright});
            this.toolStripDropDownButton1.Image = global::ElmeLix.Properties.Resources.ico_increbright;
            this.toolStripDropDownButton1.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripDropDownButton1.Name = "toolStripDropDownButton1";
            this.toolStripDropDownButton1.Size = new System.Drawing.Size(106, 22);
            this.toolStripDropDownButton1.Text = "캡쳐밝기조절";
            // 
            // tsbOrgBright
            // 
            this.tsbOrgBright.Name = "tsbOrgBright";
            this.tsbOrgBright.Size = new System.Drawing.Size(130, 22);
            this.tsbOrgBright.Text = "밝기초기화";
            this.tsbOrgBright.Click += new System.EventHandler(this.tsbOrgBright_Click);
            // 
            // tsbIncreBright
            // 
            this.tsbIncreBright.Name = "tsbIncreBright";
            this.tsbIncreBright.Size = new System.Drawing.Size(130, 22);
            this.tsbIncreBright.Text = "밝기증가 +";
            this.tsbIncreBright.Click += new System.EventHandler(this.tsbIncreBright_Click);
            // 
            // tsbDecreBright
            // 
            this.tsbDecreBright.Name = "tsbDecreBright";
            this.tsbDecreBright.Size = new System.Drawing.Size(130, 22);
            this.tsbDecreBright.Text = "밝기감소 -";
            this.tsbDecreBright.Click += new System.EventHandler(this.tsbDecreBright_Click);
            // 
            // toolStripDropDownButton2
            // 
            this.toolStripDropDownButton2.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsbOrgRate,
            this.tsbIncreRate,
            this.tsbDecreRate});
            this.toolStripDropDownButton2.Image = global::ElmeLix.Properties.Resources.ico_time;
            this.toolStripDropDownButton2.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripDropDownButton2.Name = "toolStripDropDownButton2";
            this.toolStripDropDownButton2.Size = new System.Drawing.Size(106, 22);
            this.toolStripDropDownButton2.Text = "재생속도조절";
            // 
            // tsbOrgRate
            // 
            this.tsbOrgRate.Name = "tsbOrgRate";
            this.tsbOrgRate.Size = new System.Drawing.Size(130, 22);
            this.tsbOrgRate.Text = "속도초기화";
            this.tsbOrgRate.Click += new System.EventHandler(this.tsbOrgRate_Click);
            // 
            // tsbIncreRate
            // 
            this.tsbIncreRate.Name = "tsbIncreRate";
            this.tsbIncreRate.Size = new System.Drawing.Size(130, 22);
            this.tsbIncreRate.Text = "속도증가 +";
            this.tsbIncreRate.Click += new System.EventHandler(this.tsbIncreRate_Click);
            // 
            // tsbDecreRate
            // 
            this.tsbDecreRate.Name = "tsbDecreRate";
            this.tsbDecreRate.Size = new System.Drawing.Size(130, 22);
            this.tsbDecreRate.Text = "속도감소 -";
            this.tsbDecreRate.Click += new System.EventHandler(this.tsbDecreRate_Click);
            // 
            // tsbHelper
            // 
            this.tsbHelper.Image = global::ElmeLix.Properties.Resources.ico_help;
            this.tsbHelper.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbHelper.Name = "tsbHelper";
            this.tsbHelper.Size = new System.Drawing.Size(61, 22);
            this.tsbHelper.Text = "도움말";
            this.tsbHelper.Click += new System.EventHandler(this.tsbHelper_Click);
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
            // splitContainer1
            // 
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainer1.Location = new System.Drawing.Point(0, 25);
            this.splitContainer1.Name = "splitContainer1";
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.pbxAvi);
            this.splitContainer1.Panel1.Controls.Add(this.trackNow);
            this.splitContainer1.Panel1.Controls.Add(this.btnPlay);
            this.splitContainer1.Panel1.Controls.Add(this.btnPause);
            this.splitContainer1.Panel1.Controls.Add(this.btnStop);
            this.splitContainer1.Panel1.Controls.Add(this.lblTime);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.lvwCap);
            this.splitContainer1.Size = new System.Drawing.Size(924, 401);
            this.splitContainer1.SplitterDistance = 568;
            this.splitContainer1.SplitterWidth = 2;
            this.splitContainer1.TabIndex = 1;
            // 
            // pbxAvi
            // 
            this.pbxAvi.BackColor = System.Drawing.Color.Black;
            this.pbxAvi.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pbxAvi.Location = new System.Drawing.Point(14, 12);
            this.pbxAvi.Name = "pbxAvi";
            this.pbxAvi.Size = new System.Drawing.Size(540, 320);
            this.pbxAvi.TabIndex = 0;
            this.pbxAvi.TabStop = false;
            // 
            // trackNow
            // 
            this.trackNow.AutoSize = false;
            this.trackNow.Location = new System.Drawing.Point(14, 337);
            this.trackNow.Name = "trackNow";
            this.trackNow.Size = new System.Drawing.Size(540, 20);
            this.trackNow.TabIndex = 1;
            this.trackNow.TabStop = false;
            this.trackNow.TickStyle = System.Windows.Forms.TickStyle.None;
            this.trackNow.Scroll += new System.EventHandler(this.trackNow_Scroll);
            // 
            // btnPlay
            // 
            this.btnPlay.Image = global::ElmeLix.Properties.Resources.avi_play;
            this.btnPlay.Location = new System.Drawing.Point(14, 362);
            this.btnPlay.Name = "btnPlay";
            this.btnPlay.Size = new System.Drawing.Size(115, 24);
            this.btnPlay.TabIndex = 2;
            this.btnPlay.UseVisualStyleBackColor = true;
            this.btnPlay.Click += new System.EventHandler(this.btnPlay_Click);
            // 
            // btnPause
            // 
            this.btnPause.Image = global::ElmeLix.Properties.Resources.avi_pause;
            this.btnPause.Location = new System.Drawing.Point(137, 362);
            this.btnPause.Name = "btnPause";
            this.btnPause.Size = new System.Drawing.Size(59, 24);
            this.btnPause.TabIndex = 3;
            this.btnPause.UseVisualStyleBackColor = true;
            this.btnPause.Click += new System.EventHandler(this.btnPause_Click);
            // 
            // btnStop
            // 
            this.btnStop.Image = global::ElmeLix.Properties.Resources.avi_stop;
            this.btnStop.Location = new System.Drawing.Point(204, 362);
            this.btnStop.Name = "btnStop";
            this.btnStop.Size = new System.Drawing.Size(88, 24);
            this.btnStop.TabIndex = 4;
            this.btnStop.UseVisualStyleBackColor = true;
            this.btnStop.Click += new System.EventHandler(this.btnStop_Click);
            // 
            // lblTime
            // 
            this.lblTime.BackColor = System.Drawing.Color.Navy;
            this.lblTime.ForeColor = System.Drawing.Color.White;
            this.lblTime.Location = new System.Drawing.Point(424, 363);
            this.lblTime.Name = "lblTime";
            this.lblTime.Size = new System.Drawing.Size(130, 22);
            this.lblTime.TabIndex = 5;
            this.lblTime.Text = "00:00:00 / 00:00:00";
            this.lblTime.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lvwCap
            // 
            this.lvwCap.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.colFile,
            this.colTime});
            this.lvwCap.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lvwCap.FullRowSelect = true;
            this.lvwCap.HideSelection = false;
            this.lvwCap.Name = "lvwCap";
            this.lvwCap.TabIndex = 0;
            this.lvwCap.UseCompatibleStateImageBehavior = false;
            this.lvwCap.View = System.Windows.Forms.View.Details;
            this.lvwCap.ItemDrag += new System.Windows.Forms.ItemDragEventHandler(this.lvwCap_ItemDrag);
            // 
            // colFile
            // 
            this.colFile.Text = "캡쳐파일";
            this.colFile.Width = 240;
            // 
            // colTime
            // 
            this.colTime.Text = "시간";
            this.colTime.Width = 80;
            // 
            // FrmAutoFinder
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(924, 426);
            this.Controls.Add(this.splitContainer1);
            this.Controls.Add(this.tsMain);
            this.Font = new System.Drawing.Font("굴림", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.Name = "FrmAutoFinder";
            this.Text = "오토파인더";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmAutoFinder_FormClosing);
            this.Load += new System.EventHandler(this.FrmAutoFinder_Load);
            this.tsMain.ResumeLayout(false);
            this.tsMain.PerformLayout();
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pbxAvi)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackNow)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.ToolStrip tsMain;
        private System.Windows.Forms.ToolStripButton tsbOpen;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripLabel toolStripLabel1;
        private System.Windows.Forms.ToolStripLabel lblFolder;
        private System.Windows.Forms.ToolStripButton tsbFolder;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripButton tsbAutoCapture;
        private System.Windows.Forms.ToolStripButton tsbCapture;
        private System.Windows.Forms.ToolStripDropDownButton toolStripDropDownButton1;
        private System.Windows.Forms.ToolStripMenuItem tsbOrgBright;
        private System.Windows.Forms.ToolStripMenuItem tsbIncreBright;
        private System.Windows.Forms.ToolStripMenuItem tsbDecreBright;
        private System.Windows.Forms.ToolStripDropDownButton toolStripDropDownButton2;
        private System.Windows.Forms.ToolStripMenuItem tsbOrgRate;
        private System.Windows.Forms.ToolStripMenuItem tsbIncreRate;
        private System.Windows.Forms.ToolStripMenuItem tsbDecreRate;
        private System.Windows.Forms.ToolStripButton tsbHelper;
        private System.Windows.Forms.ToolStripButton tsbExit;
        private System.Windows.Forms.SplitContainer splitContainer1;
        public System.Windows.Forms.PictureBox pbxAvi;
        private System.Windows.Forms.TrackBar trackNow;
        private System.Windows.Forms.Button btnPlay;
        private System.Windows.Forms.Button btnPause;
        private System.Windows.Forms.Button btnStop;
        private System.Windows.Forms.Label lblTime;
        private System.Windows.Forms.ListView lvwCap;
        private System.Windows.Forms.ColumnHeader colFile;
        private System.Windows.Forms.ColumnHeader colTime;
    }
}
