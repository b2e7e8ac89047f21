/*
 * Modal dialog that adds one user ID to the owning group form's Users table. It checks the trimmed
 * name with Utility.IsEngNum and rejects an ID that is already present. It then adds a row marked
 * not connected, saves the table through XmlData and has the group form rebuild its tree before
 * closing with OK.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.ComponentModel;

using XDShow;

using ElmeLix.Common;
using ElmeLix.Apps;
using ElmeLix.Data;



namespace ElmeLix.GUI
{
	public class FrmAddUser : System.Windows.Forms.Form
	{
		private FrmGroup   m_parent;

		private System.Windows.Forms.Button btnOK;
		private System.Windows.Forms.Button btnCancel;
		private System.Windows.Forms.TextBox txtName;
		private System.Windows.Forms.Label lblMode;
		
		private System.ComponentModel.IContainer components = null;



		//////////////////////////////////////////////////////////////////////////////
		public FrmAddUser(FrmGroup parent)
		{
			m_parent = parent;

			// 셋업 폼
			InitializeComponent();
		}

		private void FrmAddUser_Load(object sender, EventArgs e)
		{
		}


		private void btnOK_Click(object sender, System.EventArgs e)
		{
			if(!Utility.IsEngNum(txtName.Text.Trim()) ) 
			{
				MessageBox.Show("영문숫자만가능합니다.");
				return;
			}

			// The duplicate check is an exact match on UserID in the table that the group form
			// shares through DtUsers.
			DataRow[]  dra = m_parent.DtUsers.Select("UserID='" +txtName.Text.Trim() + "'");
			if(dra.Length>0)
			{
				MessageBox.Show("같은 아이디가 존재합니다.");
				return;
			}

			// The row goes into the parent's in-memory table first, so the SaveData call that
			// follows writes it out with the rest of the members.
			DataRow dr = m_parent.DtUsers.NewRow();
			dr["UserID"] = txtName.Text.Trim();
			dr["IsConn"]= false;
			m_parent.DtUsers.Rows.Add(dr);
			XmlData.Instance.SaveData("Users");

			// The tree is rebuilt only after saving, so the tree and the stored table list the
			// same members.
			m_parent.RefreshUsers();

			// OK tells the caller that a member was added; Cancel leaves the table untouched.
			DialogResult = DialogResult.OK;
			Close();


		}

		private void btnCancel_Click(object sender, System.EventArgs e)
		{
			DialogResult = DialogResult.Cancel;
			Close();
		}

	
		#region Windows Form Designer generated code

		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		private void InitializeComponent()
		{
			this.btnOK = new System.Windows.Forms.Button();
			this.btnCancel = new System.Windows.Forms.Button();
			this.txtName = new System.Windows.Forms.TextBox();
			this.lblMode = new System.Windows.Forms.Label();
			this.SuspendLayout();
			// 
			// btnOK
			// 
			this.btnOK.BackColor = System.Drawing.Color.Sienna;
			this.btnOK.Font = new System.Drawing.Font("굴림", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
			this.btnOK.ForeColor = System.Drawing.Color.White;
			this.btnOK.Location = new System.Drawing.Point(19, 60);
			this.btnOK.Name = "btnOK";
			this.btnOK.Size = new System.Drawing.Size(71, 23);
			this.btnOK.TabIndex = 1;
			this.btnOK.Text = "추가";
			this.btnOK.UseVisualStyleBackColor = false;
			this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
			// 
			// btnCancel
			// 
			this.btnCancel.Location = new System.Drawing.Point(94, 60);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(71, 23);
			this.btnCancel.TabIndex = 2;
			this.btnCancel.Text = "취소";
			this.btnCancel.UseVisualStyleBackColor = true;
			this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
			// 
			// txtName
			// 
			this.txtName.Location = new System.Drawing.Point(27, 32);
			this.txtName.Name = "txtName";
			this.txtName.Size = new System.Drawing.Size(130, 21);
			this.txtName.TabIndex = 0;
			// 
			// lblMode
			// 
			this.lblMode.AutoSize = true;
			this.lblMode.Location = new System.Drawing.Point(18, 13);
			this.lblMode.Name = "lblMode";
			this.lblMode.Size = new System.Drawing.Size(149, 12);
			this.lblMode.TabIndex = 3;
			this.lblMode.Text = "추가 할 친구명을 적으세요";
			// 
			// FrmAddUser
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.BackColor = System.Drawing.Color.WhiteSmoke;
			this.ClientSize = new System.Drawing.Size(184, 98);
			this.Controls.Add(this.lblMode);
			this.Controls.Add(this.txtName);
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.btnOK);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.Name = "FrmAddUser";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "그룹추가";
			this.Load += new System.EventHandler(this.FrmAddUser_Load);
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion
	}
}
