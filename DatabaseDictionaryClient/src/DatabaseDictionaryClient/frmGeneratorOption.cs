/*
 * Lets the user pick which column attributes a dictionary export includes, and stores that choice
 * per person and project in the Generator_Option table. On load, the form reads the saved flags
 * for the current person and project into the check boxes. On save, it makes sure a row exists for
 * that person and project, writes every flag back, and then rebuilds the shared
 * DorbeTor.Information.arrExportName list that export code reads. Name, Caption, Type, Length and
 * Order are always part of the export. Their check boxes stay checked and disabled.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using DorbeTor;
using SynoRix.Windows.Forms.English;

namespace DatabaseDictionaryClient
{
    public partial class frmGeneratorOption : Form
    {
        public frmGeneratorOption()
        {
            InitializeComponent();
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Opens a connection, adds the missing row, then runs the update. The export list only
        /// changes and the form only closes when the update reports success.
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            string strSQL = "";
            string strName = "";
            SqlDatabaseConnectionLocal client = new SqlDatabaseConnectionLocal();
            // Convert.ToInt32 turns each Checked value into 1 or 0. Name, Caption, Type and Order
            // are written as literal 1. Length comes from a box the designer leaves checked and
            // disabled, so it is 1 as well.
            strSQL = "Update Generator_Option set "
                   + " bName = 1"
                   + ", bCaption = 1"
                   + ", bType =1"
                   + ", bLength = " + Convert.ToInt32(cbfLength.Checked)
                   + ", bPrecision = " + Convert.ToInt32(cbfPrecision.Checked)
                   + ", bScale = " + Convert.ToInt32(cbfScale.Checked)
                   + ", bConstraint = " + Convert.ToInt32(cbfConstraint.Checked)
                   + ", bAllowEmpty = " + Convert.ToInt32(cbfAllowEmpty.Checked)
                   + ", bMemo = " + Convert.ToInt32(cbfMemo.Checked)
                   + ", bOrder = 1"
                   + ", bCollation = " + Convert.ToInt32(cbfCollation.Checked)
                   + ", bDefaultValue = " + Convert.ToInt32(cbfDefaultValue.Checked)
                   + ", bIdentityIncrement = " + Convert.ToInt32(cbfIdentityIncrement.Checked)
                   + ", bIdentitySeed = " + Convert.ToInt32(cbfIdentitySeed.Checked)
                   + " where iPersonCode=" + DorbeTor.Information.Login_UserCode
                   + "	and iProjectCode = " + DorbeTor.Information.Project_Code;
            if (!client.WindowsOpen())
            {
                RemindMessage.ShowErrorOkBox(DorbeTor.Information.msg_DBConnetion_Error);
                return;
            }
            // Each person has a Generator_Option row, with the names the install script gives it;
            // the person's row for this project is made when it is missing, so the update has a row.
            System.Data.SqlClient.SqlCommand sqlComm = new System.Data.SqlClient.SqlCommand("if not exists(select * from Generator_Option where iPersonCode = @iPersonCode and iProjectCode = @iProjectCode) "
                   + "insert into Generator_Option(cCSharpClass, cDatabaseTableInsert, cDatabaseTableUpdate, cDatabaseTableDelete, cDatabaseTableList, cConnection, cNameSpace, iPersonCode, iProjectCode) "
                   + "values('@TableName', 'p_@TableName_Insert', 'p_@TableName_Update', 'p_@TableName_Delete', 'p_@TableName_List', 'ConnectionString', 'SynoRix', @iPersonCode, @iProjectCode)");
            sqlComm.Parameters.Add("@iPersonCode", SqlDbType.Int).Value = DorbeTor.Information.Login_UserCode;
            sqlComm.Parameters.Add("@iProjectCode", SqlDbType.Int).Value = DorbeTor.Information.Project_Code;
            client.ExecuteSQLCommand(sqlComm);
            // On failure the dialog stays open with the user's choices intact, so Save can be
            // pressed again.
            if (client.ExecuteSQL(strSQL))
            {
                // The five fixed names come first. Optional names are appended in this code's
                // order, not in the order of the boxes on screen. For example, with only Precision
                // and Memo checked, the string is "Order,Name,Caption,Type,Length,Precision,Memo",
                // which splits into 7 entries.
                strName = "Order,Name,Caption,Type,Length";
                if (cbfPrecision.Checked)
                    strName = strName + ",Precision";
                if (cbfScale.Checked)
                    strName = strName + ",Scale";
                if (cbfConstraint.Checked)
                    strName = strName + ",Constraint";
                if (cbfAllowEmpty.Checked)
                    strName = strName + ",AllowEmpty";
                if (cbfMemo.Checked)
                    strName = strName + ",Memo";
                if (cbfDefaultValue.Checked)
                    strName = strName + ",DefaultValue";
                if (cbfCollation.Checked)
                    strName = strName + ",Collation";
                if (cbfIdentityIncrement.Checked)
                    strName = strName + ",IdentityIncrement";
                if (cbfIdentitySeed.Checked)
                    strName = strName + ",IdentitySeed";
                // Replaces the shared array as a whole, so later exports see the new list.
                DorbeTor.Information.arrExportName = strName.Split(',');
                RemindMessage.ShowInformationOkBox("Config Successfully!");
                this.Close();
            }
            else
                RemindMessage.ShowErrorOkBox("Config failed!");
            // Runs on both success and failure. The earlier this.Close() does not leave the
            // method, so the connection is still released.
            client.Close();
            client.Dispose();
        }

        /// <summary>
        /// Starts from the designer defaults and applies the saved flags once the query returns a
        /// row.
        /// </summary>
        private void frmGeneratorOption_Load(object sender, EventArgs e)
        {
            string strSQL = "";            
            SqlDatabaseConnectionLocal client = new SqlDatabaseConnectionLocal();
            if (!client.WindowsOpen())
            {
                RemindMessage.ShowErrorOkBox(DorbeTor.Information.msg_DBConnetion_Error);
                return;
            }
            // bLength is not read, so the Length box keeps the checked state the designer gave it.
            strSQL = "Select [bPrecision], [bScale], [bConstraint], [bAllowEmpty], [bMemo], [bOrder], [bCollation], [bDefaultValue], [bIdentityIncrement], [bIdentitySeed] from [dbo].[Generator_Option] where iProjectCode = "+DorbeTor.Information.Project_Code
                    + " and iPersonCode="+DorbeTor.Information.Login_UserCode;
            System.Data.SqlClient.SqlDataReader dr = client.ExecuteReader(strSQL);
            // No matching row leaves the designer defaults: only the fixed fields checked. With
            // several rows, the last one read wins.
            // The reader and the connection are closed even when a conversion below throws.
            try
            {
                while (dr.Read())
                {
                    // Each value is converted through its string form, and
                    // Convert.ToBoolean(string) accepts only "True" or "False" (case-insensitive,
                    // surrounding spaces ignored). A null column turns into an empty string and
                    // throws.
                    cbfPrecision.Checked = Convert.ToBoolean(dr["bPrecision"].ToString());
                    cbfScale.Checked = Convert.ToBoolean(dr["bScale"].ToString());
                    cbfConstraint.Checked = Convert.ToBoolean(dr["bConstraint"].ToString());
                    cbfAllowEmpty.Checked = Convert.ToBoolean(dr["bAllowEmpty"].ToString());
                    cbfMemo.Checked = Convert.ToBoolean(dr["bMemo"].ToString());
                    cbfOrder.Checked = Convert.ToBoolean(dr["bOrder"].ToString());
                    cbfCollation.Checked = Convert.ToBoolean(dr["bCollation"].ToString());
                    cbfDefaultValue.Checked = Convert.ToBoolean(dr["bDefaultValue"].ToString());
                    cbfIdentityIncrement.Checked = Convert.ToBoolean(dr["bIdentityIncrement"].ToString());
                    cbfIdentitySeed.Checked = Convert.ToBoolean(dr["bIdentitySeed"].ToString());
                }
            }
            finally
            {
                dr.Close();
                dr.Dispose();
                client.Close();
                client.Dispose();
            }
        }
    }
}
