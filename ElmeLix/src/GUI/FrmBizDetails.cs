/*
 * A modal dialog that adds or edits one business record (code, name, client, start date, end date)
 * directly in a DataTable the caller passes in. The caller sets formMode, and for Edit also
 * PKCode, before showing the dialog. On Load the mode picks the title and OK-button text, and in
 * Edit mode the matching row is copied into the controls. OK, or Enter anywhere on the form,
 * validates the code and then appends a new row or overwrites the found row, closing with
 * DialogResult.OK. In Add mode, leaving the code box also checks the database table for the code,
 * but only warns.
 */
using System;
using System.Data;
using System.Windows.Forms;

using ElmeLix.Common;
using fenriza.daolib.core;

namespace ElmeLix.GUI
{
    public class FrmBizDetails : Form
    {
        /// <summary>
        /// Read by every step: title, filling, and how OK writes the row.
        /// </summary>
        private FormMode m_formMode;
        /// <summary>
        /// The caller's own table, not a copy, so added or changed rows are visible to the caller
        /// after the dialog closes.
        /// </summary>
        private DataTable m_dtData;

        private String m_FKCode = null;
        /// <summary>
        /// Edit mode finds its row by this code on Load and again on OK. CheckValid uses it to let
        /// an unchanged code pass. In Add mode it stays null unless set, so any existing code is
        /// rejected.
        /// </summary>
        private String m_PKCode = null;

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label lbl_biz;
        private System.Windows.Forms.Label lbl_enddate;
        private System.Windows.Forms.DateTimePicker dtp사업완료일;
        private System.Windows.Forms.TextBox txt사업명;
        private System.Windows.Forms.Label lbl_bizname;
        private System.Windows.Forms.Label lbl_PKColNameBiz;
        private System.Windows.Forms.Label lbl_startdate;
        private System.Windows.Forms.TextBox txt발주처;
        private System.Windows.Forms.Label lbl_customer;
        private System.Windows.Forms.DateTimePicker dtp사업시작일;
        private System.Windows.Forms.TextBox txtPKColNameBiz;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnOK;

        public FormMode formMode
        {
            set { this.m_formMode = value; }
        }

        public String FKCode
        {
            get { return this.m_FKCode; }
            set { this.m_FKCode = value; }
        }

        public String PKCode
        {
            get { return this.m_PKCode; }
            set { this.m_PKCode = value; }
        }

        private System.ComponentModel.IContainer components = null;

        public FrmBizDetails(DataTable dtData)
        {
            this.m_dtData = dtData;
            this.InitializeComponent();
        }

        #region OnLoad Event
        /// <summary>
        /// InitControls must run first so the mode-dependent text is set before the row is filled.
        /// </summary>
        private void FrmBizDetail_Load(System.Object sender, System.EventArgs e)
        {
            this.InitControls();
            this.FillControls();
        }
        #endregion

        #region User-Defined Procedures
        private void InitControls()
        {
            if (m_formMode == FormMode.Add)
            {
                this.Text = "사업정보 추가";
                this.btnOK.Text = "추가";
            }
            else if (m_formMode == FormMode.Edit)
            {
                this.Text = "사업정보 수정";
                this.btnOK.Text = "수정";
            }

            this.txtPKColNameBiz.MaxLength = 20;
            this.txt사업명.MaxLength = 25;
            this.txt발주처.MaxLength = 25;
        }

        private void FillControls()
        {
            if (m_formMode == FormMode.Add)
            {
                
            }
            else if (m_formMode == FormMode.Edit)
            {
                // Columns are read by position, so the table must be ordered code, name, client,
                // start, end. Positions 3 and 4 are cast to DateTime.
                DataRow[] drResult = this.m_dtData.Select("사업코드='" + EscapeQuote(m_PKCode) + "'");

                this.txtPKColNameBiz.Text = drResult[0][0].ToString();
                this.txt사업명.Text = drResult[0][1].ToString();
                this.txt발주처.Text = drResult[0][2].ToString();
                this.dtp사업시작일.Value = (DateTime)drResult[0][3];
                this.dtp사업완료일.Value = (DateTime)drResult[0][4];         
            }
        }

        private Boolean CheckValid()
        {
            // Only the code is required; a code of only spaces counts as empty. A new or changed
            // code must not be in the table yet.
            if (this.txtPKColNameBiz.Text.Trim().Equals(String.Empty))
            {
                MessageBox.Show("비어 있는 항목이 있습니다.", "확인");
                this.txtPKColNameBiz.Focus();

                return false;
            }
            else if (this.txtPKColNameBiz.Text.Trim() != m_PKCode && this.m_dtData.Select("사업코드='" + EscapeQuote(this.txtPKColNameBiz.Text.Trim()) + "'").Length > 0)
            {
                MessageBox.Show("동일한 사업코드가 존재합니다.", "확인");
                this.txtPKColNameBiz.Focus();

                return false;
            }
            else
            {
                return true;
            }
        } 

        private static String EscapeQuote(String value)
        {
            // Doubling each quote lets the value sit inside a quoted filter or WHERE literal: A'1
            // becomes 'A''1'.
            return value == null ? null : value.Replace("'", "''");
        }
        #endregion
   
        #region Control Events
        private void btnUpdate_Click(object sender, System.EventArgs e)
        {
            // On failure the dialog stays open, with focus already moved to the code box by
            // CheckValid.
            if (CheckValid() == false) { return; }

            if (m_formMode == FormMode.Add)
            {
                DataRow drResult = this.m_dtData.NewRow();

                drResult["사업코드"] = this.txtPKColNameBiz.Text.Trim();
                drResult["사업명"] = this.txt사업명.Text.Trim();
                drResult["발주처"] = this.txt발주처.Text.Trim();
                // The dates are written as the pickers' Short-format display text, not their
                // DateTime Value.
                drResult["사업시작일"] = this.dtp사업시작일.Text.Trim();
                drResult["사업완료일"] = this.dtp사업완료일.Text.Trim();

                this.m_dtData.Rows.Add(drResult);
                drResult.EndEdit();
            }
            else if (m_formMode == FormMode.Edit)
            {
                DataRow[] drResult = this.m_dtData.Select("사업코드='" + EscapeQuote(m_PKCode) + "'");

                // BeginEdit and EndEdit bracket all five assignments, so they are applied to the
                // row as one edit. That includes the code itself, which may have changed.
                drResult[0].BeginEdit();
                drResult[0]["사업코드"] = this.txtPKColNameBiz.Text.Trim();
                drResult[0]["사업명"] = this.txt사업명.Text.Trim();
                drResult[0]["발주처"] = this.txt발주처.Text.Trim();
                drResult[0]["사업시작일"] = this.dtp사업시작일.Text.Trim();
                drResult[0]["사업완료일"] = this.dtp사업완료일.Text.Trim();
                drResult[0].EndEdit();
            }

            // Setting DialogResult before Close is what lets ShowDialog return OK to the caller.
            this.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.Close();
        }

        private void btnCancel_Click(System.Object sender, System.EventArgs e)
        {
            this.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.Close();
        }

        private void txtPKColNameBiz_Leave(System.Object sender, System.EventArgs e)
        {
            if (m_formMode == FormMode.Add)
            {
                // Only Add mode checks here, against the database table; OK checks again against
                // m_dtData (CheckValid), in Edit mode too when the code was changed.
                if (OleGate.Instance(Constant.Provider, Constant.DataSource).GetDataCount("사업정보", "WHERE 사업코드='" + EscapeQuote(this.txtPKColNameBiz.Text.Trim()) + "'") > 0)
                {
                    // This only shows a message; focus still moves on, and the real gate is
                    // CheckValid on OK.
                    MessageBox.Show("동일한 사업코드가 존재합니다.", "확인");
                }
            }
        }

        private void FrmBizDetails_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Enter)
            {
                // This runs the same path as the OK button, validation included. The null
                // EventArgs is never read there.
                this.btnUpdate_Click(this, null);
            }
        }
        #endregion

        #region Windows Form Designer generated code

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Tab order runs code, name, client, start, end, OK, Cancel. KeyPreview set here lets the
        /// form's KeyPress handler see Enter before the focused control does.
        /// </summary>
        private void InitializeComponent()
        {
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.lbl_biz = new System.Windows.Forms.Label();
            this.lbl_enddate = new System.Windows.Forms.Label();
            this.dtp사업완료일 = new System.Windows.Forms.DateTimePicker();
            this.txt사업명 = new System.Windows.Forms.TextBox();
            this.lbl_bizname = new System.Windows.Forms.Label();
            this.lbl_PKColNameBiz = new System.Windows.Forms.Label();
            this.lbl_startdate = new System.Windows.Forms.Label();
            this.txt발주처 = new System.Windows.Forms.TextBox();
            this.lbl_customer = new System.Windows.Forms.Label();
            this.dtp사업시작일 = new System.Windows.Forms.DateTimePicker();
            this.txtPKColNameBiz = new System.Windows.Forms.TextBox();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnOK = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.BackColor = System.Drawing.Color.Gainsboro;
            this.label1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label1.Location = new System.Drawing.Point(-75, 94);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(61, 21);
            this.label1.TabIndex = 28;
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label2
            // 
            this.label2.BackColor = System.Drawing.Color.Gainsboro;
            this.label2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label2.Location = new System.Drawing.Point(-75, 114);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(61, 21);
            this.label2.TabIndex = 33;
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbl_biz
            // 
            this.lbl_biz.BackColor = System.Drawing.Color.Gray;
            this.lbl_biz.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbl_biz.Font = new System.Drawing.Font("Gulim", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.lbl_biz.ForeColor = System.Drawing.Color.White;
            this.lbl_biz.Location = new System.Drawing.Point(13, 13);
            this.lbl_biz.Name = "lbl_biz";
            this.lbl_biz.Size = new System.Drawing.Size(374, 21);
            this.lbl_biz.TabIndex = 44;
            this.lbl_biz.Text = "사업정보";
            this.lbl_biz.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbl_enddate
            // 
            this.lbl_enddate.BackColor = System.Drawing.Color.Gainsboro;
            this.lbl_enddate.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbl_enddate.Location = new System.Drawing.Point(198, 93);
            this.lbl_enddate.Name = "lbl_enddate";
            this.lbl_enddate.Size = new System.Drawing.Size(78, 21);
            this.lbl_enddate.TabIndex = 43;
            this.lbl_enddate.Text = "사업완료일";
            this.lbl_enddate.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // dtp사업완료일
            // 
            this.dtp사업완료일.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtp사업완료일.Location = new System.Drawing.Point(275, 93);
            this.dtp사업완료일.Name = "dtp사업완료일";
            this.dtp사업완료일.Size = new System.Drawing.Size(112, 21);
            this.dtp사업완료일.TabIndex = 4;
            // 
            // txt사업명
            // 
            this.txt사업명.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txt사업명.Location = new System.Drawing.Point(86, 53);
            this.txt사업명.Name = "txt사업명";
            this.txt사업명.Size = new System.Drawing.Size(301, 21);
            this.txt사업명.TabIndex = 1;
            // 
            // lbl_bizname
            // 
            this.lbl_bizname.BackColor = System.Drawing.Color.Gainsboro;
            this.lbl_bizname.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbl_bizname.Location = new System.Drawing.Point(13, 53);
            this.lbl_bizname.Name = "lbl_bizname";
            this.lbl_bizname.Size = new System.Drawing.Size(74, 21);
            this.lbl_bizname.TabIndex = 41;
            this.lbl_bizname.Text = "사업명";
            this.lbl_bizname.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbl_PKColNameBiz
            // 
            this.lbl_PKColNameBiz.BackColor = System.Drawing.Color.Gainsboro;
            this.lbl_PKColNameBiz.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbl_PKColNameBiz.Location = new System.Drawing.Point(13, 33);
            this.lbl_PKColNameBiz.Name = "lbl_PKColNameBiz";
            this.lbl_PKColNameBiz.Size = new System.Drawing.Size(74, 21);
            this.lbl_PKColNameBiz.TabIndex = 34;
            this.lbl_PKColNameBiz.Text = "사업코드";
            this.lbl_PKColNameBiz.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbl_startdate
            // 
            this.lbl_startdate.BackColor = System.Drawing.Color.Gainsboro;
            this.lbl_startdate.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbl_startdate.Location = new System.Drawing.Point(13, 93);
            this.lbl_startdate.Name = "lbl_startdate";
            this.lbl_startdate.Size = new System.Drawing.Size(74, 21);
            this.lbl_startdate.TabIndex = 40;
            this.lbl_startdate.Text = "사업시작일";
            this.lbl_startdate.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // txt발주처
            // 
            this.txt발주처.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txt발주처.Location = new System.Drawing.Point(86, 73);
            this.txt발주처.Name = "txt발주처";
            this.txt발주처.Size = new System.Drawing.Size(301, 21);
            this.txt발주처.TabIndex = 2;
            // 
            // lbl_customer
            // 
            this.lbl_customer.BackColor = System.Drawing.Color.Gainsboro;
            this.lbl_customer.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbl_customer.Location = new System.Drawing.Point(13, 73);
            this.lbl_customer.Name = "lbl_customer";
            this.lbl_customer.Size = new System.Drawing.Size(74, 21);
            this.lbl_customer.TabIndex = 39;
            this.lbl_customer.Text = "발주처";
            this.lbl_customer.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // dtp사업시작일
            // 
            this.dtp사업시작일.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtp사업시작일.Location = new System.Drawing.Point(86, 93);
            this.dtp사업시작일.Name = "dtp사업시작일";
            this.dtp사업시작일.Size = new System.Drawing.Size(113, 21);
            this.dtp사업시작일.TabIndex = 3;
            // 
            // txtPKColNameBiz
            // 
            this.txtPKColNameBiz.BackColor = System.Drawing.Color.LightYellow;
            this.txtPKColNameBiz.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtPKColNameBiz.Location = new System.Drawing.Point(86, 33);
            this.txtPKColNameBiz.Name = "txtPKColNameBiz";
            this.txtPKColNameBiz.Size = new System.Drawing.Size(301, 21);
            this.txtPKColNameBiz.TabIndex = 0;
            this.txtPKColNameBiz.Leave += new System.EventHandler(this.txtPKColNameBiz_Leave);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(205, 137);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(98, 25);
            this.btnCancel.TabIndex = 6;
            this.btnCancel.Text = "취소";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnOK
            // 
            this.btnOK.BackColor = System.Drawing.SystemColors.Control;
            this.btnOK.Font = new System.Drawing.Font("Gulim", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.btnOK.ForeColor = System.Drawing.Color.Firebrick;
            this.btnOK.Location = new System.Drawing.Point(101, 137);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(98, 25);
            this.btnOK.TabIndex = 5;
            this.btnOK.Text = "확인";
            this.btnOK.UseVisualStyleBackColor = false;
            this.btnOK.Click += new System.EventHandler(this.btnUpdate_Click);
            // 
            // FrmBizDetails
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.WhiteSmoke;
            this.ClientSize = new System.Drawing.Size(400, 175);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.lbl_biz);
            this.Controls.Add(this.lbl_enddate);
            this.Controls.Add(this.dtp사업완료일);
            this.Controls.Add(this.txt사업명);
            this.Controls.Add(this.lbl_bizname);
            this.Controls.Add(this.lbl_PKColNameBiz);
            this.Controls.Add(this.lbl_startdate);
            this.Controls.Add(this.txt발주처);
            this.Controls.Add(this.lbl_customer);
            this.Controls.Add(this.dtp사업시작일);
            this.Controls.Add(this.txtPKColNameBiz);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.label2);
            this.Font = new System.Drawing.Font("Gulim", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.Name = "FrmBizDetails";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "사업 추가";
            this.Load += new System.EventHandler(this.FrmBizDetail_Load);
            this.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.FrmBizDetails_KeyPress);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
