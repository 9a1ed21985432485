/*
 * Changes the logged-in manager's password through the Save handler. It checks, in order, that the
 * new password is not empty, that the old password matches Information.UserPassword, and that the
 * confirmation equals the new password. Only then does it write the encrypted new password to the
 * Manager_List row for Information.PersonCode. Any failed step shows a message and leaves the form
 * open.
 */
using System;
using System.Data.SqlClient;
using System.Windows.Forms;
using SynoRix.Windows.Forms.English;
using DatabaseDictionary;

namespace DatabaseDictionaryServer
{
	/// <summary>
	/// Password setting: the logged-in manager changes the Manager_List password.
	/// </summary>
	public class frmPassword : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.TextBox tbOldPassword;
		private System.Windows.Forms.TextBox tbNewPassword;
		private System.Windows.Forms.TextBox tbConfirmPassword;
		private System.Windows.Forms.Button btnSave;
		private System.Windows.Forms.Button btnClose;
		private System.ComponentModel.IContainer components = null;

		public frmPassword()
		{
			InitializeComponent();
		}

		private void btnSave_Click(object sender, System.EventArgs e)
		{
			Validation v = new Validation();
			v.Add(this.tbNewPassword, "New Password", ContentType.NotNull);
			if (!v.Validate())
			{
				v.Close();
				return;
			}
			v.Close();
			// The old password is checked only after the new one passed validation, so an empty
			// new password is reported first even when the old one is also wrong.
			if (!LoginPassword.Check(tbOldPassword.Text, Information.UserPassword))
			{
				RemindMessage.ShowErrorOkBox("The old password is wrong!");
				tbOldPassword.Focus();
				return;
			}
			// The comparison is exact and case-sensitive: "abc" and "ABC" count as different.
			if (tbNewPassword.Text != tbConfirmPassword.Text)
			{
				RemindMessage.ShowErrorOkBox("The new password and its confirmation are not the same!");
				tbConfirmPassword.Focus();
				return;
			}
			string strPassword = LoginPassword.Encrypt(tbNewPassword.Text);
			if (Information.ExecuteLocalCommand("update Manager_List set cPassword = @cPassword where iSysCode = @iSysCode",
				new SqlParameter("@cPassword", strPassword), new SqlParameter("@iSysCode", Information.PersonCode)))
			{
				// The session keeps the encrypted form, the same string written to the table, so a
				// later change in this session is checked against the new password.
				Information.UserPassword = strPassword;
				RemindMessage.ShowInformationOkBox("Password changed successfully!");
				this.Close();
			}
			else
			{
				RemindMessage.ShowErrorOkBox("Password changed failed!");
			}
		}

		private void btnClose_Click(object sender, System.EventArgs e)
		{
			this.Close();
		}

		#region Windows Form Designer generated code
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// AcceptButton is btnSave, so Enter in any box runs the same checks as clicking Save.
		/// </summary>
		private void InitializeComponent()
		{
			this.label1 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.label3 = new System.Windows.Forms.Label();
			this.tbOldPassword = new System.Windows.Forms.TextBox();
			this.tbNewPassword = new System.Windows.Forms.TextBox();
			this.tbConfirmPassword = new System.Windows.Forms.TextBox();
			this.btnSave = new System.Windows.Forms.Button();
			this.btnClose = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(20, 24);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(100, 15);
			this.label1.TabIndex = 0;
			this.label1.Text = "Old Password";
			// 
			// tbOldPassword
			// 
			this.tbOldPassword.Location = new System.Drawing.Point(126, 20);
			this.tbOldPassword.Name = "tbOldPassword";
			this.tbOldPassword.PasswordChar = '*';
			this.tbOldPassword.Size = new System.Drawing.Size(170, 21);
			this.tbOldPassword.TabIndex = 1;
			// 
			// label2
			// 
			this.label2.Location = new System.Drawing.Point(20, 60);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(100, 15);
			this.label2.TabIndex = 2;
			this.label2.Text = "New Password";
			// 
			// tbNewPassword
			// 
			this.tbNewPassword.Location = new System.Drawing.Point(126, 56);
			this.tbNewPassword.Name = "tbNewPassword";
			this.tbNewPassword.PasswordChar = '*';
			this.tbNewPassword.Size = new System.Drawing.Size(170, 21);
			this.tbNewPassword.TabIndex = 3;
			// 
			// label3
			// 
			this.label3.Location = new System.Drawing.Point(20, 96);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(100, 15);
			this.label3.TabIndex = 4;
			this.label3.Text = "Confirm Password";
			// 
			// tbConfirmPassword
			// 
			this.tbConfirmPassword.Location = new System.Drawing.Point(126, 92);
			this.tbConfirmPassword.Name = "tbConfirmPassword";
			this.tbConfirmPassword.PasswordChar = '*';
			this.tbConfirmPassword.Size = new System.Drawing.Size(170, 21);
			this.tbConfirmPassword.TabIndex = 5;
			// 
			// btnSave
			// 
			this.btnSave.Location = new System.Drawing.Point(70, 134);
			this.btnSave.Name = "btnSave";
			this.btnSave.Size = new System.Drawing.Size(86, 31);
			this.btnSave.TabIndex = 6;
			this.btnSave.Text = "Save(&S)";
			this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
			// 
			// btnClose
			// 
			this.btnClose.Location = new System.Drawing.Point(170, 134);
			this.btnClose.Name = "btnClose";
			this.btnClose.Size = new System.Drawing.Size(86, 31);
			this.btnClose.TabIndex = 7;
			this.btnClose.Text = "Close(&C)";
			this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
			// 
			// frmPassword
			// 
			this.AcceptButton = this.btnSave;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(320, 180);
			this.Controls.Add(this.btnClose);
			this.Controls.Add(this.btnSave);
			this.Controls.Add(this.tbConfirmPassword);
			this.Controls.Add(this.label3);
			this.Controls.Add(this.tbNewPassword);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.tbOldPassword);
			this.Controls.Add(this.label1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "frmPassword";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Password Setting";
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		#endregion
	}
}
