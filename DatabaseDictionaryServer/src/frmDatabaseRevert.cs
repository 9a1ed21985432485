/*
 * Lists the backup paths recorded in Backup_List, newest sys code first, and restores the
 * dictionary database from the one the user selects and confirms. For the restore, Information's
 * local connection is pointed at master and all connection pools are cleared. The connection is
 * then pointed back at DatabaseDictionary whether or not the restore worked.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using SynoRix.Windows.Forms.English;

namespace DatabaseDictionaryServer
{
	/// <summary>
	/// Reverts the dictionary database to one of the backups listed in Backup_List.
	/// </summary>
	public class frmDatabaseRevert : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.ListBox lbBackup;
		private System.Windows.Forms.Button btnRevert;
		private System.Windows.Forms.Button btnClose;
		private System.ComponentModel.IContainer components = null;

		public frmDatabaseRevert()
		{
			InitializeComponent();
		}

		private void frmDatabaseRevert_Load(object sender, System.EventArgs e)
		{
			RefreshList();
		}

		private void RefreshList()
		{
			lbBackup.Items.Clear();
			// A null table means the query failed. The list is then left empty.
			DataTable dtBackup = Information.RetrieveLocalTable("select cBackupPath from Backup_List order by iSysCode desc");
			if (dtBackup == null)
			{
				RemindMessage.ShowErrorOkBox(Information.DatabaseConnectError);
				return;
			}
			foreach (DataRow drBackup in dtBackup.Rows)
			{
				lbBackup.Items.Add(drBackup["cBackupPath"].ToString());
			}
		}

		private void btnRevert_Click(object sender, System.EventArgs e)
		{
			if (lbBackup.SelectedIndex < 0)
			{
				RemindMessage.ShowErrorOkBox("Please select a backup first!");
				return;
			}
			if (RemindMessage.ShowQuestionOkCancelBox("The database will be replaced by the backup " + lbBackup.Text + ", continue?") != DialogResult.OK)
			{
				return;
			}
			// Taken from the selected item before the connection settings change.
			string strBackupPath = lbBackup.Text;
			// The restore runs from master, with no pooled connection left on the dictionary database.
			Information.Database_DatabaseName = "master";
			Information.CreateLocalConnectionString();
			SqlConnection.ClearAllPools();
			// The path goes in as a parameter, and WITH REPLACE overwrites the existing database.
			bool isOK = Information.ExecuteLocalCommand("RESTORE DATABASE DatabaseDictionary FROM DISK = @cBackupPath WITH REPLACE", new SqlParameter("@cBackupPath", strBackupPath));
			// Switched back on failure as well, otherwise later calls through Information would
			// run against master.
			Information.Database_DatabaseName = "DatabaseDictionary";
			Information.CreateLocalConnectionString();
			if (isOK)
			{
				RemindMessage.ShowInformationOkBox("Revert successfully!");
				// Re-read from the restored database, so the list shows the backups recorded in
				// that backup.
				RefreshList();
			}
			else
			{
				RemindMessage.ShowErrorOkBox("Revert failed!");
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

		private void InitializeComponent()
		{
			this.label1 = new System.Windows.Forms.Label();
			this.lbBackup = new System.Windows.Forms.ListBox();
			this.btnRevert = new System.Windows.Forms.Button();
			this.btnClose = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(12, 12);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(400, 15);
			this.label1.TabIndex = 0;
			this.label1.Text = "Backups taken:";
			// 
			// lbBackup
			// 
			this.lbBackup.FormattingEnabled = true;
			this.lbBackup.HorizontalScrollbar = true;
			this.lbBackup.ItemHeight = 12;
			this.lbBackup.Location = new System.Drawing.Point(12, 32);
			this.lbBackup.Name = "lbBackup";
			this.lbBackup.Size = new System.Drawing.Size(456, 160);
			this.lbBackup.TabIndex = 1;
			// 
			// btnRevert
			// 
			this.btnRevert.Location = new System.Drawing.Point(140, 206);
			this.btnRevert.Name = "btnRevert";
			this.btnRevert.Size = new System.Drawing.Size(86, 31);
			this.btnRevert.TabIndex = 2;
			this.btnRevert.Text = "Revert(&R)";
			this.btnRevert.Click += new System.EventHandler(this.btnRevert_Click);
			// 
			// btnClose
			// 
			this.btnClose.Location = new System.Drawing.Point(250, 206);
			this.btnClose.Name = "btnClose";
			this.btnClose.Size = new System.Drawing.Size(86, 31);
			this.btnClose.TabIndex = 3;
			this.btnClose.Text = "Close(&C)";
			this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
			// 
			// frmDatabaseRevert
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(480, 250);
			this.Controls.Add(this.btnClose);
			this.Controls.Add(this.btnRevert);
			this.Controls.Add(this.lbBackup);
			this.Controls.Add(this.label1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "frmDatabaseRevert";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Revert Database";
			this.Load += new System.EventHandler(this.frmDatabaseRevert_Load);
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		#endregion
	}
}
