/*
 * Lists the Project_List rows from the local database in a list view and edits one row at a time
 * in the fields below it. RefreshList fills the view and stores each DataRow in its item's Tag.
 * Selecting an item copies that row into the fields and sets iSysCode. Save inserts when iSysCode
 * is 0 and updates that row otherwise, Delete removes it, and both reload on success. Every reload
 * goes through ClearFields, so after a save or delete the editor is back in the new-entry state.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using SynoRix.Windows.Forms.English;

namespace DatabaseDictionaryServer
{
	/// <summary>
	/// Project management: the Project_List rows the client uses to reach each project database.
	/// </summary>
	public class frmProject : System.Windows.Forms.Form
	{
		/// <summary>
		/// Each item's Tag holds its full DataRow, so selection can read columns the view does not
		/// show, such as cPassword and cCompatibilityLevel.
		/// </summary>
		private System.Windows.Forms.ListView lvProject;
		private System.Windows.Forms.ColumnHeader chProjectName;
		private System.Windows.Forms.ColumnHeader chServer;
		private System.Windows.Forms.ColumnHeader chUsername;
		private System.Windows.Forms.ColumnHeader chDefaultDatabase;
		private System.Windows.Forms.ColumnHeader chDatabaseType;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.Label label6;
		private System.Windows.Forms.Label label7;
		private System.Windows.Forms.Label label8;
		private System.Windows.Forms.TextBox tbProjectName;
		private System.Windows.Forms.TextBox tbServer;
		private System.Windows.Forms.TextBox tbUsername;
		private System.Windows.Forms.TextBox tbPassword;
		private System.Windows.Forms.TextBox tbDefaultDatabase;
		private System.Windows.Forms.ComboBox cbDatabaseType;
		private System.Windows.Forms.ComboBox cbCompatibilityLevel;
		private System.Windows.Forms.CheckBox chkIsDefault;
		private System.Windows.Forms.TextBox tbMemo;
		private System.Windows.Forms.Button btnNew;
		private System.Windows.Forms.Button btnSave;
		private System.Windows.Forms.Button btnDelete;
		private System.Windows.Forms.Button btnClose;
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// iSysCode of the project being edited; 0 while a new one is entered.
		/// </summary>
		private int iSysCode = 0;

		/// <summary>
		/// Only builds the controls; the list is filled by the Load handler that
		/// InitializeComponent wires up.
		/// </summary>
		public frmProject()
		{
			InitializeComponent();
		}

		private void frmProject_Load(object sender, System.EventArgs e)
		{
			RefreshList();
		}

		private void RefreshList()
		{
			// Clearing the fields here resets iSysCode to 0, so a reload after save or delete
			// leaves no row loaded for editing.
			lvProject.Items.Clear();
			ClearFields();
			DataTable dtProject = Information.RetrieveLocalTable("select * from Project_List order by iSysCode");
			// A null table is treated as a connection error; the view is left empty and the fields
			// cleared.
			if (dtProject == null)
			{
				RemindMessage.ShowErrorOkBox(Information.DatabaseConnectError);
				return;
			}
			foreach (DataRow drProject in dtProject.Rows)
			{
				// The first cell and the four subitems follow the column order chProjectName,
				// chServer, chUsername, chDefaultDatabase, chDatabaseType.
				ListViewItem lviProject = new ListViewItem(drProject["cProjectName"].ToString());
				lviProject.SubItems.Add(drProject["cServer"].ToString());
				lviProject.SubItems.Add(drProject["cUsername"].ToString());
				lviProject.SubItems.Add(drProject["cDefaultDatabase"].ToString());
				lviProject.SubItems.Add(drProject["cDatabaseType"].ToString());
				lviProject.Tag = drProject;
				lvProject.Items.Add(lviProject);
			}
		}

		private void ClearFields()
		{
			iSysCode = 0;
			tbProjectName.Text = "";
			tbServer.Text = "";
			tbUsername.Text = "";
			tbPassword.Text = "";
			tbDefaultDatabase.Text = "";
			// Index 0 needs the items added in InitializeComponent, giving "Sql Server" and "80"
			// as defaults.
			cbDatabaseType.SelectedIndex = 0;
			cbCompatibilityLevel.SelectedIndex = 0;
			chkIsDefault.Checked = false;
			tbMemo.Text = "";
		}

		private void lvProject_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// Deselecting also raises this event; with nothing selected, the fields and iSysCode
			// keep their last values.
			if (lvProject.SelectedItems.Count == 0)
			{
				return;
			}
			DataRow drProject = (DataRow)lvProject.SelectedItems[0].Tag;
			iSysCode = Convert.ToInt32(drProject["iSysCode"]);
			tbProjectName.Text = drProject["cProjectName"].ToString();
			tbServer.Text = drProject["cServer"].ToString();
			tbUsername.Text = drProject["cUsername"].ToString();
			tbPassword.Text = drProject["cPassword"].ToString();
			tbDefaultDatabase.Text = drProject["cDefaultDatabase"].ToString();
			// IndexOf returns -1 for a stored value that is not in the list, and Math.Max turns
			// that into 0. Such a row shows the first entry, and saving it writes that entry back.
			cbDatabaseType.SelectedIndex = Math.Max(0, cbDatabaseType.Items.IndexOf(drProject["cDatabaseType"].ToString()));
			cbCompatibilityLevel.SelectedIndex = Math.Max(0, cbCompatibilityLevel.Items.IndexOf(drProject["cCompatibilityLevel"].ToString()));
			chkIsDefault.Checked = Convert.ToBoolean(drProject["bIsDefault"]);
			tbMemo.Text = drProject["cMemo"].ToString();
		}

		private void btnNew_Click(object sender, System.EventArgs e)
		{
			// Clearing the selection raises SelectedIndexChanged, which returns at once;
			// ClearFields then sets iSysCode to 0 so the next Save inserts.
			lvProject.SelectedItems.Clear();
			ClearFields();
			tbProjectName.Focus();
		}

		private void btnSave_Click(object sender, System.EventArgs e)
		{
			Validation v = new Validation();
			// Only these four fields must be filled; password and memo may be left empty.
			v.Add(this.tbProjectName, "Project Name", ContentType.NotNull);
			v.Add(this.tbServer, "Server", ContentType.NotNull);
			v.Add(this.tbUsername, "User Name", ContentType.NotNull);
			v.Add(this.tbDefaultDatabase, "Database", ContentType.NotNull);
			if (!v.Validate())
			{
				v.Close();
				return;
			}
			v.Close();

			string strSQL = "";
			// iSysCode 0 means a new entry, so the insert is chosen; any other value updates that
			// row.
			if (iSysCode == 0)
			{
				strSQL = "insert into Project_List(cProjectName, cServer, cUsername, cPassword, cDefaultDatabase, bIsDefault, cMemo, cCompatibilityLevel, cDatabaseType)"
					+ " values(@cProjectName, @cServer, @cUsername, @cPassword, @cDefaultDatabase, @bIsDefault, @cMemo, @cCompatibilityLevel, @cDatabaseType)";
			}
			else
			{
				strSQL = "update Project_List set cProjectName = @cProjectName, cServer = @cServer, cUsername = @cUsername, cPassword = @cPassword,"
					+ " cDefaultDatabase = @cDefaultDatabase, bIsDefault = @bIsDefault, cMemo = @cMemo, cCompatibilityLevel = @cCompatibilityLevel,"
					+ " cDatabaseType = @cDatabaseType where iSysCode = @iSysCode";
			}
			// One array serves both statements; the insert text never refers to @iSysCode. The
			// combo boxes pass their selected item text, e.g. "MySql" or "90".
			SqlParameter[] parameters = {
				new SqlParameter("@cProjectName", tbProjectName.Text),
				new SqlParameter("@cServer", tbServer.Text),
				new SqlParameter("@cUsername", tbUsername.Text),
				new SqlParameter("@cPassword", tbPassword.Text),
				new SqlParameter("@cDefaultDatabase", tbDefaultDatabase.Text),
				new SqlParameter("@bIsDefault", chkIsDefault.Checked),
				new SqlParameter("@cMemo", tbMemo.Text),
				new SqlParameter("@cCompatibilityLevel", cbCompatibilityLevel.Text),
				new SqlParameter("@cDatabaseType", cbDatabaseType.Text),
				new SqlParameter("@iSysCode", iSysCode)};
			if (Information.ExecuteLocalCommand(strSQL, parameters))
			{
				RemindMessage.ShowInformationOkBox("Save successfully!");
				RefreshList();
			}
			else
			{
				RemindMessage.ShowErrorOkBox("Save failed!");
			}
		}

		private void btnDelete_Click(object sender, System.EventArgs e)
		{
			// 0 means no row has been selected since the last clear, so there is nothing to
			// delete.
			if (iSysCode == 0)
			{
				RemindMessage.ShowErrorOkBox("Please select a project first!");
				return;
			}
			if (RemindMessage.ShowQuestionOkCancelBox("Are you sure to delete the project '" + tbProjectName.Text + "'?") != DialogResult.OK)
			{
				return;
			}
			if (Information.ExecuteLocalCommand("delete from Project_List where iSysCode = @iSysCode", new SqlParameter("@iSysCode", iSysCode)))
			{
				RefreshList();
			}
			else
			{
				RemindMessage.ShowErrorOkBox("Delete failed!");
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
		/// Besides layout, sets the combo items that ClearFields and the selection handler index
		/// into, and wires the Load and button events.
		/// </summary>
		private void InitializeComponent()
		{
			this.lvProject = new System.Windows.Forms.ListView();
			this.chProjectName = new System.Windows.Forms.ColumnHeader();
			this.chServer = new System.Windows.Forms.ColumnHeader();
			this.chUsername = new System.Windows.Forms.ColumnHeader();
			this.chDefaultDatabase = new System.Windows.Forms.ColumnHeader();
			this.chDatabaseType = new System.Windows.Forms.ColumnHeader();
			this.label1 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.label3 = new System.Windows.Forms.Label();
			this.label4 = new System.Windows.Forms.Label();
			this.label5 = new System.Windows.Forms.Label();
			this.label6 = new System.Windows.Forms.Label();
			this.label7 = new System.Windows.Forms.Label();
			this.label8 = new System.Windows.Forms.Label();
			this.tbProjectName = new System.Windows.Forms.TextBox();
			this.tbServer = new System.Windows.Forms.TextBox();
			this.tbUsername = new System.Windows.Forms.TextBox();
			this.tbPassword = new System.Windows.Forms.TextBox();
			this.tbDefaultDatabase = new System.Windows.Forms.TextBox();
			this.cbDatabaseType = new System.Windows.Forms.ComboBox();
			this.cbCompatibilityLevel = new System.Windows.Forms.ComboBox();
			this.chkIsDefault = new System.Windows.Forms.CheckBox();
			this.tbMemo = new System.Windows.Forms.TextBox();
			this.btnNew = new System.Windows.Forms.Button();
			this.btnSave = new System.Windows.Forms.Button();
			this.btnDelete = new System.Windows.Forms.Button();
			this.btnClose = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// lvProject
			// 
			this.lvProject.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
			this.chProjectName,
			this.chServer,
			this.chUsername,
			this.chDefaultDatabase,
			this.chDatabaseType});
			this.lvProject.FullRowSelect = true;
			this.lvProject.HideSelection = false;
			this.lvProject.Location = new System.Drawing.Point(12, 12);
			this.lvProject.MultiSelect = false;
			this.lvProject.Name = "lvProject";
			this.lvProject.Size = new System.Drawing.Size(536, 150);
			this.lvProject.TabIndex = 0;
			this.lvProject.UseCompatibleStateImageBehavior = false;
			this.lvProject.View = System.Windows.Forms.View.Details;
			this.lvProject.SelectedIndexChanged += new System.EventHandler(this.lvProject_SelectedIndexChanged);
			// 
			// chProjectName
			// 
			this.chProjectName.Text = "Project Name";
			this.chProjectName.Width = 130;
			// 
			// chServer
			// 
			this.chServer.Text = "Server";
			this.chServer.Width = 110;
			// 
			// chUsername
			// 
			this.chUsername.Text = "User Name";
			this.chUsername.Width = 90;
			// 
			// chDefaultDatabase
			// 
			this.chDefaultDatabase.Text = "Database";
			this.chDefaultDatabase.Width = 110;
			// 
			// chDatabaseType
			// 
			this.chDatabaseType.Text = "Type";
			this.chDatabaseType.Width = 80;
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(12, 179);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(85, 15);
			this.label1.TabIndex = 1;
			this.label1.Text = "Project Name";
			// 
			// tbProjectName
			// 
			this.tbProjectName.Location = new System.Drawing.Point(100, 175);
			this.tbProjectName.MaxLength = 50;
			this.tbProjectName.Name = "tbProjectName";
			this.tbProjectName.Size = new System.Drawing.Size(170, 21);
			this.tbProjectName.TabIndex = 2;
			// 
			// label2
			// 
			this.label2.Location = new System.Drawing.Point(290, 179);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(85, 15);
			this.label2.TabIndex = 3;
			this.label2.Text = "Server";
			// 
			// tbServer
			// 
			this.tbServer.Location = new System.Drawing.Point(378, 175);
			this.tbServer.MaxLength = 50;
			this.tbServer.Name = "tbServer";
			this.tbServer.Size = new System.Drawing.Size(170, 21);
			this.tbServer.TabIndex = 4;
			// 
			// label3
			// 
			this.label3.Location = new System.Drawing.Point(12, 207);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(85, 15);
			this.label3.TabIndex = 5;
			this.label3.Text = "User Name";
			// 
			// tbUsername
			// 
			this.tbUsername.Location = new System.Drawing.Point(100, 203);
			this.tbUsername.MaxLength = 50;
			this.tbUsername.Name = "tbUsername";
			this.tbUsername.Size = new System.Drawing.Size(170, 21);
			this.tbUsername.TabIndex = 6;
			// 
			// label4
			// 
			this.label4.Location = new System.Drawing.Point(290, 207);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(85, 15);
			this.label4.TabIndex = 7;
			this.label4.Text = "Password";
			// 
			// tbPassword
			// 
			this.tbPassword.Location = new System.Drawing.Point(378, 203);
			this.tbPassword.MaxLength = 50;
			this.tbPassword.Name = "tbPassword";
			this.tbPassword.PasswordChar = '*';
			this.tbPassword.Size = new System.Drawing.Size(170, 21);
			this.tbPassword.TabIndex = 8;
			// 
			// label5
			// 
			this.label5.Location = new System.Drawing.Point(12, 235);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(85, 15);
			this.label5.TabIndex = 9;
			this.label5.Text = "Database";
			// 
			// tbDefaultDatabase
			// 
			this.tbDefaultDatabase.Location = new System.Drawing.Point(100, 231);
			this.tbDefaultDatabase.MaxLength = 50;
			this.tbDefaultDatabase.Name = "tbDefaultDatabase";
			this.tbDefaultDatabase.Size = new System.Drawing.Size(170, 21);
			this.tbDefaultDatabase.TabIndex = 10;
			// 
			// label6
			// 
			this.label6.Location = new System.Drawing.Point(290, 235);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(85, 15);
			this.label6.TabIndex = 11;
			this.label6.Text = "Database Type";
			// 
			// cbDatabaseType
			// 
			this.cbDatabaseType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbDatabaseType.FormattingEnabled = true;
			this.cbDatabaseType.Items.AddRange(new object[] {
			"Sql Server",
			"MySql"});
			this.cbDatabaseType.Location = new System.Drawing.Point(378, 231);
			this.cbDatabaseType.Name = "cbDatabaseType";
			this.cbDatabaseType.Size = new System.Drawing.Size(170, 20);
			this.cbDatabaseType.TabIndex = 12;
			// 
			// label7
			// 
			this.label7.Location = new System.Drawing.Point(12, 263);
			this.label7.Name = "label7";
			this.label7.Size = new System.Drawing.Size(85, 15);
			this.label7.TabIndex = 13;
			this.label7.Text = "Compatibility";
			// 
			// cbCompatibilityLevel
			// 
			this.cbCompatibilityLevel.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbCompatibilityLevel.FormattingEnabled = true;
			this.cbCompatibilityLevel.Items.AddRange(new object[] {
			"80",
			"90"});
			this.cbCompatibilityLevel.Location = new System.Drawing.Point(100, 259);
			this.cbCompatibilityLevel.Name = "cbCompatibilityLevel";
			this.cbCompatibilityLevel.Size = new System.Drawing.Size(170, 20);
			this.cbCompatibilityLevel.TabIndex = 14;
			// 
			// chkIsDefault
			// 
			this.chkIsDefault.Location = new System.Drawing.Point(378, 259);
			this.chkIsDefault.Name = "chkIsDefault";
			this.chkIsDefault.Size = new System.Drawing.Size(170, 20);
			this.chkIsDefault.TabIndex = 15;
			this.chkIsDefault.Text = "Default Project";
			// 
			// label8
			// 
			this.label8.Location = new System.Drawing.Point(12, 291);
			this.label8.Name = "label8";
			this.label8.Size = new System.Drawing.Size(85, 15);
			this.label8.TabIndex = 16;
			this.label8.Text = "Memo";
			// 
			// tbMemo
			// 
			this.tbMemo.Location = new System.Drawing.Point(100, 287);
			this.tbMemo.Multiline = true;
			this.tbMemo.Name = "tbMemo";
			this.tbMemo.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this.tbMemo.Size = new System.Drawing.Size(448, 60);
			this.tbMemo.TabIndex = 17;
			// 
			// btnNew
			// 
			this.btnNew.Location = new System.Drawing.Point(100, 362);
			this.btnNew.Name = "btnNew";
			this.btnNew.Size = new System.Drawing.Size(86, 31);
			this.btnNew.TabIndex = 18;
			this.btnNew.Text = "New(&N)";
			this.btnNew.Click += new System.EventHandler(this.btnNew_Click);
			// 
			// btnSave
			// 
			this.btnSave.Location = new System.Drawing.Point(200, 362);
			this.btnSave.Name = "btnSave";
			this.btnSave.Size = new System.Drawing.Size(86, 31);
			this.btnSave.TabIndex = 19;
			this.btnSave.Text = "Save(&S)";
			this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
			// 
			// btnDelete
			// 
			this.btnDelete.Location = new System.Drawing.Point(300, 362);
			this.btnDelete.Name = "btnDelete";
			this.btnDelete.Size = new System.Drawing.Size(86, 31);
			this.btnDelete.TabIndex = 20;
			this.btnDelete.Text = "Delete(&D)";
			this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
			// 
			// btnClose
			// 
			this.btnClose.Location = new System.Drawing.Point(400, 362);
			this.btnClose.Name = "btnClose";
			this.btnClose.Size = new System.Drawing.Size(86, 31);
			this.btnClose.TabIndex = 21;
			this.btnClose.Text = "Close(&C)";
			this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
			// 
			// frmProject
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(560, 405);
			this.Controls.Add(this.btnClose);
			this.Controls.Add(this.btnDelete);
			this.Controls.Add(this.btnSave);
			this.Controls.Add(this.btnNew);
			this.Controls.Add(this.tbMemo);
			this.Controls.Add(this.label8);
			this.Controls.Add(this.chkIsDefault);
			this.Controls.Add(this.cbCompatibilityLevel);
			this.Controls.Add(this.label7);
			this.Controls.Add(this.cbDatabaseType);
			this.Controls.Add(this.label6);
			this.Controls.Add(this.tbDefaultDatabase);
			this.Controls.Add(this.label5);
			this.Controls.Add(this.tbPassword);
			this.Controls.Add(this.label4);
			this.Controls.Add(this.tbUsername);
			this.Controls.Add(this.label3);
			this.Controls.Add(this.tbServer);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.tbProjectName);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.lvProject);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "frmProject";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Project Management";
			this.Load += new System.EventHandler(this.frmProject_Load);
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		#endregion
	}
}
