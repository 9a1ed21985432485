/*
 * Lets the logged-in person pick one project they may read, then publishes that choice through the
 * static fields of DorbeTor.Information. On load, the readable rows of PersonProject_List are read
 * into dtProject and bound to the combo box, and the first row flagged bIsDefault is preselected.
 * OK copies the selected row's connection details and database type into Information. It also
 * records a permission string for every loaded project, then closes the dialog with
 * DialogResult.OK. The caller must check that result before using Information.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using SynoRix.Windows.Forms.English;
using DorbeTor;

namespace DatabaseDictionaryClient
{
    /// <summary>
    /// The choice of one of the projects the logged-in person may read (PersonProject_List).
    /// OK sets the project's fields of Information and the person's project permissions.
    /// </summary>
    public partial class frmProjectSelect : Form
    {
        /// <summary>
        /// Filled once in Load. OK reads both the chosen row and every row from it, so the two must
        /// come from the same load.
        /// </summary>
        private DataTable dtProject = new DataTable();

        public frmProjectSelect()
        {
            InitializeComponent();
        }

        private void frmProjectSelect_Load(object sender, EventArgs e)
        {
            // The connection is closed and disposed on both the failure path and the success path
            // below.
            SqlDatabaseConnectionLocal Connection = new SqlDatabaseConnectionLocal();
            if (!Connection.WindowsOpen())
            {
                RemindMessage.ShowErrorOkBox(DorbeTor.Information.msg_DBConnetion_Error);
                return;
            }

            SqlCommand sqlComm = new SqlCommand("select iProjectCode, cProjectName, cServer, cUserName, cPassword, cDefaultDatabase, bIsDefault, cMemo, cCompatibilityLevel, cDatabaseType, bRead, bWrite, bExport " +
                "from PersonProject_List where iPersonCode = @iPersonCode and bRead = 1 order by cProjectName");
            sqlComm.Parameters.Add("@iPersonCode", SqlDbType.Int).Value = DorbeTor.Information.Login_UserCode;
            // A null reader is the failure signal, and the error text is then read from
            // Connection.Exceptions.
            SqlDataReader dr = Connection.ExecuteSQLCommandToReader(sqlComm);
            if (dr == null)
            {
                RemindMessage.ShowErrorOkBox(Connection.Exceptions);
                Connection.Close();
                Connection.Dispose();
                return;
            }
            // Load pulls every row while the connection is still open, so the reader and
            // connection can be closed right after.
            dtProject.Load(dr);
            dr.Close();
            Connection.Close();
            Connection.Dispose();

            cmbProject.DataSource = dtProject;
            cmbProject.DisplayMember = "cProjectName";
            cmbProject.ValueMember = "iProjectCode";
            // Runs after binding, so a default row overrides the selection the binding made. Only
            // the first flagged row counts.
            for (int i = 0; i < dtProject.Rows.Count; i++)
            {
                if (Convert.ToBoolean(dtProject.Rows[i]["bIsDefault"]))
                {
                    cmbProject.SelectedIndex = i;
                    break;
                }
            }

            // The form stays open with an empty list, and OK then stops at its SelectedIndex
            // check.
            if (dtProject.Rows.Count == 0)
            {
                RemindMessage.ShowErrorOkBox("No project is open to your account, please ask the administrator!");
            }
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            if (cmbProject.SelectedIndex < 0)
            {
                RemindMessage.ShowErrorOkBox("Please choose a project!");
                return;
            }

            // The combo is bound to a DataTable, so each item is a DataRowView over a dtProject
            // row.
            DataRow drProject = ((DataRowView)cmbProject.SelectedItem).Row;
            DorbeTor.Information.Project_Code = Convert.ToInt32(drProject["iProjectCode"]);
            DorbeTor.Information.Project_Name = drProject["cProjectName"].ToString();
            DorbeTor.Information.Project_Memo = drProject["cMemo"].ToString();
            DorbeTor.Information.Project_DataSource = drProject["cServer"].ToString();
            DorbeTor.Information.Project_Database = drProject["cDefaultDatabase"].ToString();
            DorbeTor.Information.Project_UserName = drProject["cUserName"].ToString();
            DorbeTor.Information.Project_UserPassword = drProject["cPassword"].ToString();
            // cDatabaseType is 'Sql Server' or 'MySql'; the compatibility level (80, 90) picks the catalog SQL.
            if (drProject["cDatabaseType"].ToString().Trim().ToLower() == "mysql")
            {
                // The type is matched after trimming and lowercasing, e.g. " MySQL " becomes
                // "mysql" and selects MySql.
                DorbeTor.Information.Project_DatabaseType = DorbeTor.Information.DatabaseType.MySql;
            }
            else
            {
                // Every other value, a blank one included, is treated as SQL Server.
                DorbeTor.Information.Project_DatabaseType = DorbeTor.Information.DatabaseType.MSSqlServer;
            }
            DorbeTor.Information.Project_Version = drProject["cCompatibilityLevel"].ToString();

            // "project|read|write|export", as frmDictionaryObject reads it
            DorbeTor.Information.arrProjectPermission = new string[dtProject.Rows.Count];
            // One entry per readable project, not only the chosen one. With bit flags, project 5
            // readable only gives "5|True|False|False".
            for (int i = 0; i < dtProject.Rows.Count; i++)
            {
                DorbeTor.Information.arrProjectPermission[i] = dtProject.Rows[i]["iProjectCode"].ToString() + "|" + dtProject.Rows[i]["bRead"].ToString() + "|" + dtProject.Rows[i]["bWrite"].ToString() + "|" + dtProject.Rows[i]["bExport"].ToString();
            }

            // On a modal form this closes the dialog, and only after every Information field is
            // set.
            this.DialogResult = DialogResult.OK;
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
        }
    }
}
