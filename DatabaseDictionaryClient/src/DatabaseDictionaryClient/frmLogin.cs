/*
 * Checks a typed account and password against Person_List and, on a match, records the user in
 * DorbeTor.Information before returning OK. The click handler opens a connection, reads the rows
 * for the account, compares each stored password through LoginPassword.Check, then closes reader
 * and connection before deciding. A refusal keeps the dialog open.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using SynoRix.Windows.Forms.English;
using DorbeTor;
using DatabaseDictionary;
using SqlDatabaseConnectionLocal = DorbeTor.SqlDatabaseConnectionLocal;

namespace DatabaseDictionaryClient
{
    /// <summary>
    /// The person's login against Person_List. A wrong account or password is refused and the
    /// user may try again; Cancel closes the dialog without a login.
    /// </summary>
    public partial class frmLogin : Form
    {
        public frmLogin()
        {
            InitializeComponent();
        }

        private void btnLogin_Click(object sender, EventArgs e)
        {
            // Stays false unless some row's stored password matches; an unknown account returns no
            // rows and is refused the same way.
            bool IsLogined = false;
            SqlDatabaseConnectionLocal Connection = new SqlDatabaseConnectionLocal();
            if (!Connection.WindowsOpen())
            {
                RemindMessage.ShowErrorOkBox(DorbeTor.Information.msg_DBConnetion_Error);
                return;
            }

            SqlCommand sqlComm = new SqlCommand("select iSysCode, cName, cAccount, cPassword, iRoleCode from Person_List where cAccount = @cAccount");
            sqlComm.Parameters.Add("@cAccount", SqlDbType.VarChar, 50).Value = tbAccount.Text;
            SqlDataReader dr = Connection.ExecuteSQLCommandToReader(sqlComm);
            // A null reader means the query failed; the connection is released here because the
            // cleanup below is skipped.
            if (dr == null)
            {
                RemindMessage.ShowErrorOkBox(Connection.Exceptions);
                Connection.Close();
                Connection.Dispose();
                return;
            }

            // Each matching row overwrites the login fields, so with several rows for one account
            // the last match wins.
            while (dr.Read())
            {
                // The password is checked by the rule the server writes it with.
                if (LoginPassword.Check(tbPassword.Text, dr["cPassword"].ToString()))
                {
                    DorbeTor.Information.Login_UserCode = Convert.ToInt32(dr["iSysCode"]);
                    DorbeTor.Information.Login_UserName = dr["cName"].ToString();
                    DorbeTor.Information.Login_UserAccount = dr["cAccount"].ToString();
                    // The typed password is kept as entered, not in its stored form.
                    DorbeTor.Information.Login_UserPassword = tbPassword.Text;
                    DorbeTor.Information.Login_UserRoleCode = Convert.ToInt32(dr["iRoleCode"]);
                    DorbeTor.Information.User_LoginDateTime = DateTime.Now;
                    IsLogined = true;
                }
            }
            dr.Close();
            Connection.Close();
            Connection.Dispose();

            // Only the password box is cleared, so the account stays filled in for the retry.
            if (!IsLogined)
            {
                RemindMessage.ShowErrorOkBox("Account or password is wrong, please try again!");
                tbPassword.Text = "";
                tbPassword.Focus();
                return;
            }

            // Setting DialogResult ends a modal dialog and tells the caller the login succeeded.
            this.DialogResult = DialogResult.OK;
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
        }
    }
}
