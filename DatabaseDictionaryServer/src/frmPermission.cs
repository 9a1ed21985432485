/*
 * Edits which person may use which project and how. Load binds the person and project combo boxes
 * to Person_List and Project_List. Each person selection rebuilds the list from the
 * PersonProject_List view, and each list item carries its DataRow in Tag. Picking an item copies
 * that row's project and flags into the editors below. Save writes one Person_Project_Relationship
 * row per person and project, updating it if it exists and inserting it otherwise. Delete removes
 * the selected row by its iSysCode, and both actions reload the list.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using SynoRix.Windows.Forms.English;

namespace DatabaseDictionaryServer
{
	/// <summary>
	/// Permission setting: which person may read, write and export which project
	/// (Person_Project_Relationship), listed through the PersonProject_List view.
	/// </summary>
	public class frmPermission : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.ComboBox cbPerson;
		private System.Windows.Forms.ComboBox cbProject;
		private System.Windows.Forms.ListView lvPermission;
		private System.Windows.Forms.ColumnHeader chProjectName;
		private System.Windows.Forms.ColumnHeader chIsDefault;
		private System.Windows.Forms.ColumnHeader chRead;
		private System.Windows.Forms.ColumnHeader chWrite;
		private System.Windows.Forms.ColumnHeader chExport;
		private System.Windows.Forms.CheckBox chkIsDefault;
		private System.Windows.Forms.CheckBox chkRead;
		private System.Windows.Forms.CheckBox chkWrite;
		private System.Windows.Forms.CheckBox chkExport;
		private System.Windows.Forms.Button btnSave;
		private System.Windows.Forms.Button btnDelete;
		private System.Windows.Forms.Button btnClose;
		private System.ComponentModel.IContainer components = null;

		public frmPermission()
		{
			InitializeComponent();
		}

		private void frmPermission_Load(object sender, System.EventArgs e)
		{
			DataTable dtPerson = Information.RetrieveLocalTable("select iSysCode, cName from Person_List order by iSysCode");
			DataTable dtProject = Information.RetrieveLocalTable("select iSysCode, cProjectName from Project_List order by iSysCode");
			// A null table is taken as a connection failure; neither combo box is then bound and
			// the list stays empty.
			if (dtPerson == null || dtProject == null)
			{
				RemindMessage.ShowErrorOkBox(Information.DatabaseConnectError);
				return;
			}
			// DisplayMember and ValueMember are set before DataSource so that, once bound,
			// SelectedValue is the iSysCode that RefreshList and Save cast to int.
			cbProject.DisplayMember = "cProjectName";
			cbProject.ValueMember = "iSysCode";
			cbProject.DataSource = dtProject;
			cbPerson.DisplayMember = "cName";
			cbPerson.ValueMember = "iSysCode";
			cbPerson.DataSource = dtPerson;
			// Called explicitly so the list matches the first person even if binding raised no
			// SelectedIndexChanged.
			RefreshList();
		}

		private void cbPerson_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			RefreshList();
		}

		/// <summary>
		/// Lists the projects of the chosen person.
		/// </summary>
		private void RefreshList()
		{
			lvPermission.Items.Clear();
			// While binding is under way or nothing is selected, SelectedValue may be null or not
			// yet an int; the list is then left empty.
			if (!(cbPerson.SelectedValue is int))
			{
				return;
			}
			DataTable dtPermission = Information.RetrieveLocalTable("select * from PersonProject_List where iPersonCode = @iPersonCode order by iSysCode", new SqlParameter("@iPersonCode", (int)cbPerson.SelectedValue));
			if (dtPermission == null)
			{
				RemindMessage.ShowErrorOkBox(Information.DatabaseConnectError);
				return;
			}
			foreach (DataRow drPermission in dtPermission.Rows)
			{
				ListViewItem lviPermission = new ListViewItem(drPermission["cProjectName"].ToString());
				// The flags are shown through ToString, so true reads "True", false reads "False"
				// and a null flag shows as an empty cell.
				lviPermission.SubItems.Add(drPermission["bIsDefault"].ToString());
				lviPermission.SubItems.Add(drPermission["bRead"].ToString());
				lviPermission.SubItems.Add(drPermission["bWrite"].ToString());
				lviPermission.SubItems.Add(drPermission["bExport"].ToString());
				// The row is kept so that selection and Delete can read iProjectCode and iSysCode
				// without querying again.
				lviPermission.Tag = drPermission;
				lvPermission.Items.Add(lviPermission);
			}
		}

		private void lvPermission_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			if (lvPermission.SelectedItems.Count == 0)
			{
				return;
			}
			DataRow drPermission = (DataRow)lvPermission.SelectedItems[0].Tag;
			cbProject.SelectedValue = Convert.ToInt32(drPermission["iProjectCode"]);
			chkIsDefault.Checked = Convert.ToBoolean(drPermission["bIsDefault"]);
			// A null read, write or export flag shows as unchecked.
			chkRead.Checked = !Convert.IsDBNull(drPermission["bRead"]) && Convert.ToBoolean(drPermission["bRead"]);
			chkWrite.Checked = !Convert.IsDBNull(drPermission["bWrite"]) && Convert.ToBoolean(drPermission["bWrite"]);
			chkExport.Checked = !Convert.IsDBNull(drPermission["bExport"]) && Convert.ToBoolean(drPermission["bExport"]);
		}

		private void btnSave_Click(object sender, System.EventArgs e)
		{
			Validation v = new Validation();
			// Both combo boxes must have an entry, which lets the int casts below succeed.
			v.Add(this.cbPerson, "Person", ContentType.MustEntry);
			v.Add(this.cbProject, "Project", ContentType.MustEntry);
			if (!v.Validate())
			{
				v.Close();
				return;
			}
			v.Close();

			SqlParameter[] parameters = {
				new SqlParameter("@iPersonCode", (int)cbPerson.SelectedValue),
				new SqlParameter("@iProjectCode", (int)cbProject.SelectedValue),
				new SqlParameter("@bIsDefault", chkIsDefault.Checked),
				new SqlParameter("@bRead", chkRead.Checked),
				new SqlParameter("@bWrite", chkWrite.Checked),
				new SqlParameter("@bExport", chkExport.Checked)};
			// One row per person and project: an existing one is updated.
			DataTable dtExist = Information.RetrieveLocalTable("select iSysCode from Person_Project_Relationship where iPersonCode = @iPersonCode and iProjectCode = @iProjectCode",
				new SqlParameter("@iPersonCode", (int)cbPerson.SelectedValue), new SqlParameter("@iProjectCode", (int)cbProject.SelectedValue));
			// The existence lookup decides the statement. For example, person 3 and project 7 with
			// a matching row get an update of that row's four flags; with no match, a new row is
			// inserted.
			string strSQL = "";
			if (dtExist != null && dtExist.Rows.Count > 0)
			{
				strSQL = "update Person_Project_Relationship set bIsDefault = @bIsDefault, bRead = @bRead, bWrite = @bWrite, bExport = @bExport"
					+ " where iPersonCode = @iPersonCode and iProjectCode = @iProjectCode";
			}
			else
			{
				strSQL = "insert into Person_Project_Relationship(iPersonCode, iProjectCode, bIsDefault, bRead, bWrite, bExport)"
					+ " values(@iPersonCode, @iProjectCode, @bIsDefault, @bRead, @bWrite, @bExport)";
			}
			// If the lookup itself returned null, no statement is run and the failure message is
			// shown.
			if (dtExist != null && Information.ExecuteLocalCommand(strSQL, parameters))
			{
				RemindMessage.ShowInformationOkBox("Save successfully!");
				// Only the list is reloaded; the person selection and the editor values stay as
				// they were.
				RefreshList();
			}
			else
			{
				RemindMessage.ShowErrorOkBox("Save failed!");
			}
		}

		private void btnDelete_Click(object sender, System.EventArgs e)
		{
			if (lvPermission.SelectedItems.Count == 0)
			{
				RemindMessage.ShowErrorOkBox("Please select a project of the list first!");
				return;
			}
			DataRow drPermission = (DataRow)lvPermission.SelectedItems[0].Tag;
			// The confirmation names the project from the selected row, not the project shown in
			// the combo box.
			if (RemindMessage.ShowQuestionOkCancelBox("Are you sure to delete the permission on '" + drPermission["cProjectName"].ToString() + "'?") != DialogResult.OK)
			{
				return;
			}
			// The view's iSysCode is the relationship's own.
			if (Information.ExecuteLocalCommand("delete from Person_Project_Relationship where iSysCode = @iSysCode", new SqlParameter("@iSysCode", Convert.ToInt32(drPermission["iSysCode"]))))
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
		/// Only cbPerson reloads the list on change; picking a project just sets the target of the
		/// next Save. chkRead starts checked, so a new relationship grants read unless it is
		/// cleared. MultiSelect is off, so SelectedItems[0] is the only selection.
		/// </summary>
		private void InitializeComponent()
		{
			this.label1 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.cbPerson = new System.Windows.Forms.ComboBox();
			this.cbProject = new System.Windows.Forms.ComboBox();
			this.lvPermission = new System.Windows.Forms.ListView();
			this.chProjectName = new System.Windows.Forms.ColumnHeader();
			this.chIsDefault = new System.Windows.Forms.ColumnHeader();
			this.chRead = new System.Windows.Forms.ColumnHeader();
			this.chWrite = new System.Windows.Forms.ColumnHeader();
			this.chExport = new System.Windows.Forms.ColumnHeader();
			this.chkIsDefault = new System.Windows.Forms.CheckBox();
			this.chkRead = new System.Windows.Forms.CheckBox();
			this.chkWrite = new System.Windows.Forms.CheckBox();
			this.chkExport = new System.Windows.Forms.CheckBox();
			this.btnSave = new System.Windows.Forms.Button();
			this.btnDelete = new System.Windows.Forms.Button();
			this.btnClose = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(12, 16);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(70, 15);
			this.label1.TabIndex = 0;
			this.label1.Text = "Person";
			// 
			// cbPerson
			// 
			this.cbPerson.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbPerson.FormattingEnabled = true;
			this.cbPerson.Location = new System.Drawing.Point(88, 12);
			this.cbPerson.Name = "cbPerson";
			this.cbPerson.Size = new System.Drawing.Size(200, 20);
			this.cbPerson.TabIndex = 1;
			this.cbPerson.SelectedIndexChanged += new System.EventHandler(this.cbPerson_SelectedIndexChanged);
			// 
			// lvPermission
			// 
			this.lvPermission.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
			this.chProjectName,
			this.chIsDefault,
			this.chRead,
			this.chWrite,
			this.chExport});
			this.lvPermission.FullRowSelect = true;
			this.lvPermission.HideSelection = false;
			this.lvPermission.Location = new System.Drawing.Point(12, 42);
			this.lvPermission.MultiSelect = false;
			this.lvPermission.Name = "lvPermission";
			this.lvPermission.Size = new System.Drawing.Size(456, 150);
			this.lvPermission.TabIndex = 2;
			this.lvPermission.UseCompatibleStateImageBehavior = false;
			this.lvPermission.View = System.Windows.Forms.View.Details;
			this.lvPermission.SelectedIndexChanged += new System.EventHandler(this.lvPermission_SelectedIndexChanged);
			// 
			// chProjectName
			// 
			this.chProjectName.Text = "Project Name";
			this.chProjectName.Width = 180;
			// 
			// chIsDefault
			// 
			this.chIsDefault.Text = "Default";
			this.chIsDefault.Width = 65;
			// 
			// chRead
			// 
			this.chRead.Text = "Read";
			this.chRead.Width = 65;
			// 
			// chWrite
			// 
			this.chWrite.Text = "Write";
			this.chWrite.Width = 65;
			// 
			// chExport
			// 
			this.chExport.Text = "Export";
			this.chExport.Width = 65;
			// 
			// label2
			// 
			this.label2.Location = new System.Drawing.Point(12, 209);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(70, 15);
			this.label2.TabIndex = 3;
			this.label2.Text = "Project";
			// 
			// cbProject
			// 
			this.cbProject.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbProject.FormattingEnabled = true;
			this.cbProject.Location = new System.Drawing.Point(88, 205);
			this.cbProject.Name = "cbProject";
			this.cbProject.Size = new System.Drawing.Size(200, 20);
			this.cbProject.TabIndex = 4;
			// 
			// chkIsDefault
			// 
			this.chkIsDefault.Location = new System.Drawing.Point(88, 235);
			this.chkIsDefault.Name = "chkIsDefault";
			this.chkIsDefault.Size = new System.Drawing.Size(80, 20);
			this.chkIsDefault.TabIndex = 5;
			this.chkIsDefault.Text = "Default";
			// 
			// chkRead
			// 
			this.chkRead.Checked = true;
			this.chkRead.CheckState = System.Windows.Forms.CheckState.Checked;
			this.chkRead.Location = new System.Drawing.Point(178, 235);
			this.chkRead.Name = "chkRead";
			this.chkRead.Size = new System.Drawing.Size(80, 20);
			this.chkRead.TabIndex = 6;
			this.chkRead.Text = "Read";
			// 
			// chkWrite
			// 
			this.chkWrite.Location = new System.Drawing.Point(268, 235);
			this.chkWrite.Name = "chkWrite";
			this.chkWrite.Size = new System.Drawing.Size(80, 20);
			this.chkWrite.TabIndex = 7;
			this.chkWrite.Text = "Write";
			// 
			// chkExport
			// 
			this.chkExport.Location = new System.Drawing.Point(358, 235);
			this.chkExport.Name = "chkExport";
			this.chkExport.Size = new System.Drawing.Size(80, 20);
			this.chkExport.TabIndex = 8;
			this.chkExport.Text = "Export";
			// 
			// btnSave
			// 
			this.btnSave.Location = new System.Drawing.Point(88, 272);
			this.btnSave.Name = "btnSave";
			this.btnSave.Size = new System.Drawing.Size(86, 31);
			this.btnSave.TabIndex = 9;
			this.btnSave.Text = "Save(&S)";
			this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
			// 
			// btnDelete
			// 
			this.btnDelete.Location = new System.Drawing.Point(188, 272);
			this.btnDelete.Name = "btnDelete";
			this.btnDelete.Size = new System.Drawing.Size(86, 31);
			this.btnDelete.TabIndex = 10;
			this.btnDelete.Text = "Delete(&D)";
			this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
			// 
			// btnClose
			// 
			this.btnClose.Location = new System.Drawing.Point(288, 272);
			this.btnClose.Name = "btnClose";
			this.btnClose.Size = new System.Drawing.Size(86, 31);
			this.btnClose.TabIndex = 11;
			this.btnClose.Text = "Close(&C)";
			this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
			// 
			// frmPermission
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(480, 315);
			this.Controls.Add(this.btnClose);
			this.Controls.Add(this.btnDelete);
			this.Controls.Add(this.btnSave);
			this.Controls.Add(this.chkExport);
			this.Controls.Add(this.chkWrite);
			this.Controls.Add(this.chkRead);
			this.Controls.Add(this.chkIsDefault);
			this.Controls.Add(this.cbProject);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.lvPermission);
			this.Controls.Add(this.cbPerson);
			this.Controls.Add(this.label1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "frmPermission";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Permission Setting";
			this.Load += new System.EventHandler(this.frmPermission_Load);
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		#endregion
	}
}
