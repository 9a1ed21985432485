/*
 * Maintains the Person_List rows through a list and an editor panel. RefreshList reloads every
 * person and clears the editors, which sets the iSysCode field back to 0. Selecting a row loads it
 * into the editors and sets iSysCode, so Save updates that row and Delete can remove it. New
 * clears the selection and the editors, so the next Save inserts instead. The end-date picker's
 * check box decides whether an end date is stored at all.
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
	/// Person management: the Person_List rows of the people who log in to the client.
	/// </summary>
	public class frmPerson : System.Windows.Forms.Form
	{
		private System.Windows.Forms.ListView lvPerson;
		private System.Windows.Forms.ColumnHeader chName;
		private System.Windows.Forms.ColumnHeader chAccount;
		private System.Windows.Forms.ColumnHeader chStatus;
		private System.Windows.Forms.ColumnHeader chRoleCode;
		private System.Windows.Forms.ColumnHeader chEndDate;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.TextBox tbName;
		private System.Windows.Forms.TextBox tbAccount;
		private System.Windows.Forms.TextBox tbPassword;
		private System.Windows.Forms.TextBox tbRoleCode;
		private System.Windows.Forms.DateTimePicker dtpEndDate;
		private System.Windows.Forms.CheckBox chkStatus;
		private System.Windows.Forms.Button btnNew;
		private System.Windows.Forms.Button btnSave;
		private System.Windows.Forms.Button btnDelete;
		private System.Windows.Forms.Button btnClose;
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// iSysCode of the person being edited; 0 while a new one is entered.
		/// </summary>
		private int iSysCode = 0;

		public frmPerson()
		{
			InitializeComponent();
		}

		private void frmPerson_Load(object sender, System.EventArgs e)
		{
			RefreshList();
		}

		private void RefreshList()
		{
			lvPerson.Items.Clear();
			// Clearing here returns the form to new-entry state after every load, save and delete,
			// so no row stays in edit mode.
			ClearFields();
			DataTable dtPerson = Information.RetrieveLocalTable("select iSysCode, cName, cAccount, bStatus, iRoleCode, dEndDate from Person_List order by iSysCode");
			if (dtPerson == null)
			{
				RemindMessage.ShowErrorOkBox(Information.DatabaseConnectError);
				return;
			}
			foreach (DataRow drPerson in dtPerson.Rows)
			{
				ListViewItem lviPerson = new ListViewItem(drPerson["cName"].ToString());
				lviPerson.SubItems.Add(drPerson["cAccount"].ToString());
				lviPerson.SubItems.Add(drPerson["bStatus"].ToString());
				lviPerson.SubItems.Add(drPerson["iRoleCode"].ToString());
				// The end date is shown as yyyy-MM-dd; a null date shows as an empty cell.
				lviPerson.SubItems.Add(Convert.IsDBNull(drPerson["dEndDate"]) ? "" : Convert.ToDateTime(drPerson["dEndDate"]).ToString("yyyy-MM-dd"));
				lviPerson.Tag = drPerson;
				lvPerson.Items.Add(lviPerson);
			}
		}

		private void ClearFields()
		{
			iSysCode = 0;
			tbName.Text = "";
			tbAccount.Text = "";
			tbPassword.Text = "";
			tbRoleCode.Text = "1001";
			chkStatus.Checked = false;
			dtpEndDate.Value = DateTime.Today;
			// An unchecked picker means no end date, and Save then sends DBNull.
			dtpEndDate.Checked = false;
		}

		private void lvPerson_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			if (lvPerson.SelectedItems.Count == 0)
			{
				return;
			}
			DataRow drPerson = (DataRow)lvPerson.SelectedItems[0].Tag;
			// A non-zero iSysCode switches Save to update and enables Delete.
			iSysCode = Convert.ToInt32(drPerson["iSysCode"]);
			tbName.Text = drPerson["cName"].ToString();
			tbAccount.Text = drPerson["cAccount"].ToString();
			// The stored password cannot be shown; left empty it stays as it is.
			tbPassword.Text = "";
			tbRoleCode.Text = drPerson["iRoleCode"].ToString();
			chkStatus.Checked = Convert.ToBoolean(drPerson["bStatus"]);
			dtpEndDate.Value = Convert.IsDBNull(drPerson["dEndDate"]) ? DateTime.Today : Convert.ToDateTime(drPerson["dEndDate"]);
			// The picker is checked only when a date is stored; otherwise it shows today's date
			// but stays unchecked.
			dtpEndDate.Checked = !Convert.IsDBNull(drPerson["dEndDate"]);
		}

		private void btnNew_Click(object sender, System.EventArgs e)
		{
			// Clearing the selection raises SelectedIndexChanged with nothing selected, which
			// returns at once, so ClearFields below decides what the editors hold.
			lvPerson.SelectedItems.Clear();
			ClearFields();
			tbName.Focus();
		}

		private void btnSave_Click(object sender, System.EventArgs e)
		{
			Validation v = new Validation();
			v.Add(this.tbName, "Name", ContentType.NotNull);
			v.Add(this.tbAccount, "Account", ContentType.NotNull);
			// A new person needs a password; an edited one keeps the stored password when this is empty.
			v.Add(this.tbPassword, "Password", ContentType.NotNull, iSysCode == 0);
			// The role must pass the xInt check before Convert.ToInt32 below parses it.
			v.Add(this.tbRoleCode, "Role", ContentType.xInt);
			if (!v.Validate())
			{
				v.Close();
				return;
			}
			v.Close();

			string strSQL = "";
			if (iSysCode == 0)
			{
				strSQL = "insert into Person_List(cName, cAccount, cPassword, bStatus, iRoleCode, dEndDate)"
					+ " values(@cName, @cAccount, @cPassword, @bStatus, @iRoleCode, @dEndDate)";
			}
			else
			{
				// The password clause is added only when a password was typed. With an empty box
				// the statement ends with "dEndDate = @dEndDate where iSysCode = @iSysCode" and
				// leaves cPassword unchanged.
				strSQL = "update Person_List set cName = @cName, cAccount = @cAccount, bStatus = @bStatus, iRoleCode = @iRoleCode, dEndDate = @dEndDate"
					+ (tbPassword.Text == "" ? "" : ", cPassword = @cPassword") + " where iSysCode = @iSysCode";
			}
			// The type is set explicitly because the value may be DBNull, which carries no type of
			// its own. .Date drops the time part of the picker's value.
			SqlParameter pEndDate = new SqlParameter("@dEndDate", SqlDbType.SmallDateTime);
			pEndDate.Value = dtpEndDate.Checked ? (object)dtpEndDate.Value.Date : DBNull.Value;
			// One list serves both statements: the insert does not refer to @iSysCode, and the
			// update refers to @cPassword only when its clause was added.
			SqlParameter[] parameters = {
				new SqlParameter("@cName", tbName.Text),
				new SqlParameter("@cAccount", tbAccount.Text),
				new SqlParameter("@cPassword", LoginPassword.Encrypt(tbPassword.Text)),
				new SqlParameter("@bStatus", chkStatus.Checked),
				new SqlParameter("@iRoleCode", Convert.ToInt32(tbRoleCode.Text)),
				pEndDate,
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
			// A zero iSysCode means no stored person is loaded, which happens after New, after a
			// reload, or before any selection.
			if (iSysCode == 0)
			{
				RemindMessage.ShowErrorOkBox("Please select a person first!");
				return;
			}
			if (RemindMessage.ShowQuestionOkCancelBox("Are you sure to delete the person '" + tbName.Text + "'?") != DialogResult.OK)
			{
				return;
			}
			if (Information.ExecuteLocalCommand("delete from Person_List where iSysCode = @iSysCode", new SqlParameter("@iSysCode", iSysCode)))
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
		/// ShowCheckBox on dtpEndDate provides the Checked state that Save reads as "has an end
		/// date". MaxLength limits the name to 100 characters and the account to 50.
		/// </summary>
		private void InitializeComponent()
		{
			this.lvPerson = new System.Windows.Forms.ListView();
			this.chName = new System.Windows.Forms.ColumnHeader();
			this.chAccount = new System.Windows.Forms.ColumnHeader();
			this.chStatus = new System.Windows.Forms.ColumnHeader();
			this.chRoleCode = new System.Windows.Forms.ColumnHeader();
			this.chEndDate = new System.Windows.Forms.ColumnHeader();
			this.label1 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.label3 = new System.Windows.Forms.Label();
			this.label4 = new System.Windows.Forms.Label();
			this.label5 = new System.Windows.Forms.Label();
			this.tbName = new System.Windows.Forms.TextBox();
			this.tbAccount = new System.Windows.Forms.TextBox();
			this.tbPassword = new System.Windows.Forms.TextBox();
			this.tbRoleCode = new System.Windows.Forms.TextBox();
			this.dtpEndDate = new System.Windows.Forms.DateTimePicker();
			this.chkStatus = new System.Windows.Forms.CheckBox();
			this.btnNew = new System.Windows.Forms.Button();
			this.btnSave = new System.Windows.Forms.Button();
			this.btnDelete = new System.Windows.Forms.Button();
			this.btnClose = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// lvPerson
			// 
			this.lvPerson.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
			this.chName,
			this.chAccount,
			this.chStatus,
			this.chRoleCode,
			this.chEndDate});
			this.lvPerson.FullRowSelect = true;
			this.lvPerson.HideSelection = false;
			this.lvPerson.Location = new System.Drawing.Point(12, 12);
			this.lvPerson.MultiSelect = false;
			this.lvPerson.Name = "lvPerson";
			this.lvPerson.Size = new System.Drawing.Size(536, 150);
			this.lvPerson.TabIndex = 0;
			this.lvPerson.UseCompatibleStateImageBehavior = false;
			this.lvPerson.View = System.Windows.Forms.View.Details;
			this.lvPerson.SelectedIndexChanged += new System.EventHandler(this.lvPerson_SelectedIndexChanged);
			// 
			// chName
			// 
			this.chName.Text = "Name";
			this.chName.Width = 140;
			// 
			// chAccount
			// 
			this.chAccount.Text = "Account";
			this.chAccount.Width = 120;
			// 
			// chStatus
			// 
			this.chStatus.Text = "Status";
			this.chStatus.Width = 70;
			// 
			// chRoleCode
			// 
			this.chRoleCode.Text = "Role";
			this.chRoleCode.Width = 70;
			// 
			// chEndDate
			// 
			this.chEndDate.Text = "End Date";
			this.chEndDate.Width = 100;
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(12, 179);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(85, 15);
			this.label1.TabIndex = 1;
			this.label1.Text = "Name";
			// 
			// tbName
			// 
			this.tbName.Location = new System.Drawing.Point(100, 175);
			this.tbName.MaxLength = 100;
			this.tbName.Name = "tbName";
			this.tbName.Size = new System.Drawing.Size(170, 21);
			this.tbName.TabIndex = 2;
			// 
			// label2
			// 
			this.label2.Location = new System.Drawing.Point(290, 179);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(85, 15);
			this.label2.TabIndex = 3;
			this.label2.Text = "Account";
			// 
			// tbAccount
			// 
			this.tbAccount.Location = new System.Drawing.Point(378, 175);
			this.tbAccount.MaxLength = 50;
			this.tbAccount.Name = "tbAccount";
			this.tbAccount.Size = new System.Drawing.Size(170, 21);
			this.tbAccount.TabIndex = 4;
			// 
			// label3
			// 
			this.label3.Location = new System.Drawing.Point(12, 207);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(85, 15);
			this.label3.TabIndex = 5;
			this.label3.Text = "Password";
			// 
			// tbPassword
			// 
			this.tbPassword.Location = new System.Drawing.Point(100, 203);
			this.tbPassword.Name = "tbPassword";
			this.tbPassword.PasswordChar = '*';
			this.tbPassword.Size = new System.Drawing.Size(170, 21);
			this.tbPassword.TabIndex = 6;
			// 
			// label4
			// 
			this.label4.Location = new System.Drawing.Point(290, 207);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(85, 15);
			this.label4.TabIndex = 7;
			this.label4.Text = "Role";
			// 
			// tbRoleCode
			// 
			this.tbRoleCode.Location = new System.Drawing.Point(378, 203);
			this.tbRoleCode.Name = "tbRoleCode";
			this.tbRoleCode.Size = new System.Drawing.Size(170, 21);
			this.tbRoleCode.TabIndex = 8;
			// 
			// label5
			// 
			this.label5.Location = new System.Drawing.Point(12, 235);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(85, 15);
			this.label5.TabIndex = 9;
			this.label5.Text = "End Date";
			// 
			// dtpEndDate
			// 
			this.dtpEndDate.Format = System.Windows.Forms.DateTimePickerFormat.Short;
			this.dtpEndDate.Location = new System.Drawing.Point(100, 231);
			this.dtpEndDate.Name = "dtpEndDate";
			this.dtpEndDate.ShowCheckBox = true;
			this.dtpEndDate.Size = new System.Drawing.Size(170, 21);
			this.dtpEndDate.TabIndex = 10;
			// 
			// chkStatus
			// 
			this.chkStatus.Location = new System.Drawing.Point(378, 231);
			this.chkStatus.Name = "chkStatus";
			this.chkStatus.Size = new System.Drawing.Size(170, 20);
			this.chkStatus.TabIndex = 11;
			this.chkStatus.Text = "Status";
			// 
			// btnNew
			// 
			this.btnNew.Location = new System.Drawing.Point(100, 272);
			this.btnNew.Name = "btnNew";
			this.btnNew.Size = new System.Drawing.Size(86, 31);
			this.btnNew.TabIndex = 12;
			this.btnNew.Text = "New(&N)";
			this.btnNew.Click += new System.EventHandler(this.btnNew_Click);
			// 
			// btnSave
			// 
			this.btnSave.Location = new System.Drawing.Point(200, 272);
			this.btnSave.Name = "btnSave";
			this.btnSave.Size = new System.Drawing.Size(86, 31);
			this.btnSave.TabIndex = 13;
			this.btnSave.Text = "Save(&S)";
			this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
			// 
			// btnDelete
			// 
			this.btnDelete.Location = new System.Drawing.Point(300, 272);
			this.btnDelete.Name = "btnDelete";
			this.btnDelete.Size = new System.Drawing.Size(86, 31);
			this.btnDelete.TabIndex = 14;
			this.btnDelete.Text = "Delete(&D)";
			this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
			// 
			// btnClose
			// 
			this.btnClose.Location = new System.Drawing.Point(400, 272);
			this.btnClose.Name = "btnClose";
			this.btnClose.Size = new System.Drawing.Size(86, 31);
			this.btnClose.TabIndex = 15;
			this.btnClose.Text = "Close(&C)";
			this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
			// 
			// frmPerson
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(560, 315);
			this.Controls.Add(this.btnClose);
			this.Controls.Add(this.btnDelete);
			this.Controls.Add(this.btnSave);
			this.Controls.Add(this.btnNew);
			this.Controls.Add(this.chkStatus);
			this.Controls.Add(this.dtpEndDate);
			this.Controls.Add(this.label5);
			this.Controls.Add(this.tbRoleCode);
			this.Controls.Add(this.label4);
			this.Controls.Add(this.tbPassword);
			this.Controls.Add(this.label3);
			this.Controls.Add(this.tbAccount);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.tbName);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.lvPerson);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "frmPerson";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Person Management";
			this.Load += new System.EventHandler(this.frmPerson_Load);
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		#endregion
	}
}
