/*
 * Checks a manager's name and password against the in-use rows of Manager_List. On success it
 * stores the manager's code, name, stored password and login time in Information and returns
 * DialogResult.OK. Any other way of closing the dialog, Cancel or the window's close box, ends the
 * whole process in FormClosing. Every caller therefore either gets a logged-in manager or no
 * longer runs.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using SynoRix.Windows.Forms.English;
using DatabaseDictionary;

namespace DatabaseDictionaryServer
{
	/// <summary>
	/// The manager's login against Manager_List. frmMain goes on whatever this dialog returns, so
	/// leaving it without a login ends the program here.
	/// </summary>
	public class frmLogin : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.TextBox tbUserName;
		private System.Windows.Forms.TextBox tbPassword;
		private System.Windows.Forms.Button btnOK;
		private System.Windows.Forms.Button btnCancel;
		private System.ComponentModel.IContainer components = null;

		public frmLogin()
		{
			InitializeComponent();
		}

		private void btnOK_Click(object sender, System.EventArgs e)
		{
			// Only an empty name is refused. The name is not trimmed, so spaces are sent as typed.
			if (tbUserName.Text == "")
			{
				RemindMessage.ShowErrorOkBox("Please enter the user name!");
				return;
			}
			// Only managers in use may log in.
			DataTable dtManager = Information.RetrieveLocalTable("select iSysCode, cName, cPassword from Manager_List where cName = @cName and bUsed = 1", new SqlParameter("@cName", tbUserName.Text));
			if (dtManager == null)
			{
				RemindMessage.ShowErrorOkBox(Information.DatabaseConnectError);
				return;
			}
			// The same message covers an unknown name and a wrong password. When several rows
			// share the name, only the first row's password is checked.
			if (dtManager.Rows.Count == 0 || !LoginPassword.Check(tbPassword.Text, dtManager.Rows[0]["cPassword"].ToString()))
			{
				RemindMessage.ShowErrorOkBox("User name or password is wrong, please try again!");
				tbPassword.Text = "";
				tbPassword.Focus();
				return;
			}
			Information.PersonCode = Convert.ToInt32(dtManager.Rows[0]["iSysCode"]);
			Information.UserName = dtManager.Rows[0]["cName"].ToString();
			// Kept as stored, so frmPassword checks the old password by the same rule.
			Information.UserPassword = dtManager.Rows[0]["cPassword"].ToString();
			Information.LoginDateTime = DateTime.Now;
			// Closing with OK is the one case FormClosing lets through without exiting.
			this.DialogResult = DialogResult.OK;
		}

		private void btnCancel_Click(object sender, System.EventArgs e)
		{
			// DialogResult is not OK here, so FormClosing ends the process.
			this.Close();
		}

		private void frmLogin_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
		{
			// Ends the process at once: ExitThread called inside this dialog's own modal loop
			// would only end that loop under Mono, and frmMain would go on.
			if (this.DialogResult != DialogResult.OK)
			{
				// Exits with code 0 even though no login took place.
				Environment.Exit(0);
			}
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

		private void InitializeComponent()
		{
			this.label1 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.tbUserName = new System.Windows.Forms.TextBox();
			this.tbPassword = new System.Windows.Forms.TextBox();
			this.btnOK = new System.Windows.Forms.Button();
			this.btnCancel = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(20, 24);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(70, 15);
			this.label1.TabIndex = 0;
			this.label1.Text = "User Name";
			// 
			// label2
			// 
			this.label2.Location = new System.Drawing.Point(20, 60);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(70, 15);
			this.label2.TabIndex = 2;
			this.label2.Text = "Password";
			// 
			// tbUserName
			// 
			this.tbUserName.Location = new System.Drawing.Point(96, 20);
			this.tbUserName.Name = "tbUserName";
			this.tbUserName.Size = new System.Drawing.Size(180, 21);
			this.tbUserName.TabIndex = 1;
			// 
			// tbPassword
			// 
			this.tbPassword.Location = new System.Drawing.Point(96, 56);
			this.tbPassword.Name = "tbPassword";
			this.tbPassword.PasswordChar = '*';
			this.tbPassword.Size = new System.Drawing.Size(180, 21);
			this.tbPassword.TabIndex = 3;
			// 
			// btnOK
			// 
			this.btnOK.Location = new System.Drawing.Point(60, 98);
			this.btnOK.Name = "btnOK";
			this.btnOK.Size = new System.Drawing.Size(86, 31);
			this.btnOK.TabIndex = 4;
			this.btnOK.Text = "Login(&L)";
			this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
			// 
			// btnCancel
			// 
			this.btnCancel.Location = new System.Drawing.Point(160, 98);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(86, 31);
			this.btnCancel.TabIndex = 5;
			this.btnCancel.Text = "Cancel(&C)";
			this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
			// 
			// frmLogin
			// 
			this.AcceptButton = this.btnOK;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(306, 146);
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.btnOK);
			this.Controls.Add(this.tbPassword);
			this.Controls.Add(this.tbUserName);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.label1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "frmLogin";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Login";
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmLogin_FormClosing);
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		#endregion
	}
}
