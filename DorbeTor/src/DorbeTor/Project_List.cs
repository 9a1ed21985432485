/*
 * Holds one Project_List row and loads or saves it through SqlDatabaseConnectionServer. The
 * constructor gives every property a non-null default, so the parameter methods always have values
 * to send. Each RetrieveObjectBy method builds a select and hands it to DoRetrieveObject, which
 * copies the returned columns into this instance. UpdateObjectByTextParameter writes all
 * properties back, keyed by iSysCode, and InsertObjectByTextParameter adds a new row from them.
 * Both report through a two-element string array, status first and message second, and exceptions
 * from building or running the command are caught into it.
 */
using System;
using System.Data;

using SynoRix.Data;
using SynoRix.Data.SqlClient;

namespace DorbeTor
{
	public class Project_List
	{
		/// <summary>
		/// These are the backing fields for the properties below; each property reads and writes
		/// its field directly, with no checks.
		/// </summary>
		private int _iSysCode;
		private string _cProjectName;
		private string _cServer;
		private string _cUsername;
		private string _cPassword;
		private string _cDefaultDatabase;
		private bool _bIsDefault;
		private string _cMemo;
		private string _cCompatibilityLevel;

		/// <summary>
		/// Starts with key 0, empty strings and false. DoRetrieveObject keeps these defaults for
		/// any column that comes back NULL.
		/// </summary>
		public Project_List()
		{
			this.iSysCode = 0;
			this.cProjectName = string.Empty;
			this.cServer = string.Empty;
			this.cUsername = string.Empty;
			this.cPassword = string.Empty;
			this.cDefaultDatabase = string.Empty;
			this.bIsDefault = false;
			this.cMemo = string.Empty;
			this.cCompatibilityLevel = string.Empty;
		}

		#region 属性
		public int iSysCode
		{
			set { this._iSysCode = value; }
			get { return this._iSysCode; }
		}

		public string cProjectName
		{
			set { this._cProjectName = value; }
			get { return this._cProjectName; }
		}

		public string cServer
		{
			set { this._cServer = value; }
			get { return this._cServer; }
		}

		public string cUsername
		{
			set { this._cUsername = value; }
			get { return this._cUsername; }
		}

		public string cPassword
		{
			set { this._cPassword = value; }
			get { return this._cPassword; }
		}

		public string cDefaultDatabase
		{
			set { this._cDefaultDatabase = value; }
			get { return this._cDefaultDatabase; }
		}

		public bool bIsDefault
		{
			set { this._bIsDefault = value; }
			get { return this._bIsDefault; }
		}

		public string cMemo
		{
			set { this._cMemo = value; }
			get { return this._cMemo; }
		}

		public string cCompatibilityLevel
		{
			set { this._cCompatibilityLevel = value; }
			get { return this._cCompatibilityLevel; }
		}
		#endregion

		/// <summary>
		/// The int is appended directly, so 7 gives where iSysCode = 7. Each lookup returns
		/// whatever DoRetrieveObject returns.
		/// </summary>
		public bool RetrieveObjectBySysCode(int paraSysCode)
		{
			string strSQLText = "select * from Project_List where iSysCode = " + paraSysCode;
			return this.DoRetrieveObject(strSQLText);
		}

		/// <summary>
		/// Filters on the iCode column, which has no property here; a found row still fills the
		/// listed properties.
		/// </summary>
		public bool RetrieveObjectByCode(int paraCode)
		{
			string strSQLText = "select * from Project_List where iCode = " + paraCode;
			return this.DoRetrieveObject(strSQLText);
		}

		public bool RetrieveObjectByName(string paraName)
		{
			// A null name becomes the empty string, and single quotes are doubled, so a'b is sent
			// as 'a''b'. The match is on the cName column.
			string strSQLText = "select * from Project_List where cName = '" + (paraName ?? string.Empty).Replace("'", "''") + "'";
			return this.DoRetrieveObject(strSQLText);

		}

		public bool RetrieveObjectByGUID(string paraGUID)
		{
			// Treats the GUID text the same way as the name: null becomes empty and quotes are
			// doubled before it is placed in the literal.
			string strSQLText = "select * from Project_List where cGUID = '" + (paraGUID ?? string.Empty).Replace("'", "''") + "'";
			return this.DoRetrieveObject(strSQLText);
		}

        /// <summary>
        /// Runs the given select and copies each non-NULL column into its property, so a NULL
        /// column keeps the current value. Returns true when at least one row came back. With
        /// several rows, each row is applied in turn and the last row's values win. Every listed
        /// column must be in the result, or the indexer throws; the finally block still closes the
        /// reader and connection before the exception propagates.
        /// </summary>
        public bool DoRetrieveObject(string paraSQL)
        {
            bool bResult = false;

            SqlDatabaseConnectionServer objSqlDatabaseConnection = new SqlDatabaseConnectionServer();
            objSqlDatabaseConnection.WebOpen("ConnectionString");

            System.Data.SqlClient.SqlDataReader SqlObjectReader = null;
            try
            {
                SqlObjectReader = objSqlDatabaseConnection.ExecuteReader(paraSQL);
                while (SqlObjectReader.Read())
                {
                    // Each column is checked with IsDBNull first, because a NULL would read as an
                    // empty string and make Convert.ToInt32 or Convert.ToBoolean throw.
                    if (!Convert.IsDBNull(SqlObjectReader["iSysCode"]))
                    {
                        this.iSysCode = Convert.ToInt32(SqlObjectReader["iSysCode"].ToString());
                    }

                    if (!Convert.IsDBNull(SqlObjectReader["cProjectName"]))
                    {
                        this.cProjectName = SqlObjectReader["cProjectName"].ToString();
                    }

                    if (!Convert.IsDBNull(SqlObjectReader["cServer"]))
                    {
                        this.cServer = SqlObjectReader["cServer"].ToString();
                    }

                    if (!Convert.IsDBNull(SqlObjectReader["cUsername"]))
                    {
                        this.cUsername = SqlObjectReader["cUsername"].ToString();
                    }

                    if (!Convert.IsDBNull(SqlObjectReader["cPassword"]))
                    {
                        this.cPassword = SqlObjectReader["cPassword"].ToString();
                    }

                    if (!Convert.IsDBNull(SqlObjectReader["cDefaultDatabase"]))
                    {
                        this.cDefaultDatabase = SqlObjectReader["cDefaultDatabase"].ToString();
                    }

                    if (!Convert.IsDBNull(SqlObjectReader["bIsDefault"]))
                    {
                        // A bit column reads as True or False text, which Convert.ToBoolean
                        // accepts.
                        this.bIsDefault = Convert.ToBoolean(SqlObjectReader["bIsDefault"].ToString());
                    }

                    if (!Convert.IsDBNull(SqlObjectReader["cMemo"]))
                    {
                        this.cMemo = SqlObjectReader["cMemo"].ToString();
                    }

                    if (!Convert.IsDBNull(SqlObjectReader["cCompatibilityLevel"]))
                    {
                        this.cCompatibilityLevel = SqlObjectReader["cCompatibilityLevel"].ToString();
                    }

                    // Set inside the loop, so it stays false only when the query returned no rows.
                    bResult = true;
                }
            }
            finally
            {
                // The reader is closed before its connection, also when the query or a column
                // conversion throws.
                if (SqlObjectReader != null)
                {
                    SqlObjectReader.Close();
                }
                objSqlDatabaseConnection.Close();
                objSqlDatabaseConnection.Dispose();
            }

            return bResult;
        }

		public string[] InsertObject()
		{
			string[] objResultArray = { "0", "" };

			string strSQLText = "";
			SqlDatabaseConnectionServer objSqlDatabaseConnection = new SqlDatabaseConnectionServer();
			objSqlDatabaseConnection.WebOpen("ConnectionString");
			System.Data.SqlClient.SqlDataReader SqlObjectReader = objSqlDatabaseConnection.ExecuteReader(strSQLText);
			while (SqlObjectReader.Read())
			{
				objResultArray[0] = SqlObjectReader[0].ToString();
				objResultArray[1] = SqlObjectReader[1].ToString();
			}
			objSqlDatabaseConnection.Close();
			objSqlDatabaseConnection.Dispose();

			return objResultArray;
		}

		public string[] UpdateObject()
		{
			string[] objResultArray = { "0", "" };
			string strSQLText = "";
			SqlDatabaseConnectionServer objSqlDatabaseConnection = new SqlDatabaseConnectionServer();
			objSqlDatabaseConnection.WebOpen("ConnectionString");
			System.Data.SqlClient.SqlDataReader SqlObjectReader = objSqlDatabaseConnection.ExecuteReader(strSQLText);
			while (SqlObjectReader.Read())
			{
				objResultArray[0] = SqlObjectReader[0].ToString();
				objResultArray[1] = SqlObjectReader[1].ToString();
			}
			objSqlDatabaseConnection.Close();
			objSqlDatabaseConnection.Dispose();
			return objResultArray;
		}

        /// <summary>
        /// 通过参数进行插入更新或删除操作
        /// </summary>
        /// <returns>执行的状态信息</returns>
        public string[] InsertObjectByTextParameter()
        {
            // The status starts at 1. It is replaced by whatever ExecuteSQLCommandToArray returns,
            // or set to 1 with the exception text when building or running the command throws.
            // iSysCode is not in the column list, so this instance's key is not sent.
            string[] objResultArray = { "1", "" };

            System.Text.StringBuilder strSQLText = new System.Text.StringBuilder();
            strSQLText.Append("INSERT INTO Project_List");
            strSQLText.Append(" (cProjectName, cServer, cUsername, cPassword, cDefaultDatabase, bIsDefault, cMemo, cCompatibilityLevel)");
            strSQLText.Append(" VALUES (@cProjectName, @cServer, @cUsername, @cPassword, @cDefaultDatabase, @bIsDefault, @cMemo, @cCompatibilityLevel)");

            SqlDatabaseConnectionServer objSqlDatabaseConnection = new SqlDatabaseConnectionServer();
            objSqlDatabaseConnection.WebOpen();

            try
            {
				System.Data.SqlClient.SqlCommand cmdSql = new System.Data.SqlClient.SqlCommand(strSQLText.ToString());
				cmdSql.CommandType = CommandType.Text;
                {
                 // Add parameters
                 System.Data.SqlClient.SqlParameter _cProjectName = new System.Data.SqlClient.SqlParameter("@cProjectName", System.Data.SqlDbType.VarChar, 50);
                 // The VarChar parameters have size 50, and SqlClient sends at most that many
                 // characters of each value, so a longer string reaches the server cut to 50.
                 _cProjectName.Value = this.cProjectName;
                 cmdSql.Parameters.Add(_cProjectName);
                 System.Data.SqlClient.SqlParameter _cServer = new System.Data.SqlClient.SqlParameter("@cServer", System.Data.SqlDbType.VarChar, 50);
                 _cServer.Value = this.cServer;
                 cmdSql.Parameters.Add(_cServer);
                 System.Data.SqlClient.SqlParameter _cUsername = new System.Data.SqlClient.SqlParameter("@cUsername", System.Data.SqlDbType.VarChar, 50);
                 _cUsername.Value = this.cUsername;
                 cmdSql.Parameters.Add(_cUsername);
                 System.Data.SqlClient.SqlParameter _cPassword = new System.Data.SqlClient.SqlParameter("@cPassword", System.Data.SqlDbType.VarChar, 50);
                 _cPassword.Value = this.cPassword;
                 cmdSql.Parameters.Add(_cPassword);
                 System.Data.SqlClient.SqlParameter _cDefaultDatabase = new System.Data.SqlClient.SqlParameter("@cDefaultDatabase", System.Data.SqlDbType.VarChar, 50);
                 _cDefaultDatabase.Value = this.cDefaultDatabase;
                 cmdSql.Parameters.Add(_cDefaultDatabase);
                 // The bool value is sent as a single bit.
                 System.Data.SqlClient.SqlParameter _bIsDefault = new System.Data.SqlClient.SqlParameter("@bIsDefault", System.Data.SqlDbType.Bit, 1);
                 _bIsDefault.Value = this.bIsDefault;
                 cmdSql.Parameters.Add(_bIsDefault);
                 // cMemo is sent as the Text type rather than VarChar, with no size, so the whole
                 // memo is sent.
                 System.Data.SqlClient.SqlParameter _cMemo = new System.Data.SqlClient.SqlParameter("@cMemo", System.Data.SqlDbType.Text);
                 _cMemo.Value = this.cMemo;
                 cmdSql.Parameters.Add(_cMemo);
                 System.Data.SqlClient.SqlParameter _cCompatibilityLevel = new System.Data.SqlClient.SqlParameter("@cCompatibilityLevel", System.Data.SqlDbType.VarChar, 50);
                 _cCompatibilityLevel.Value = this.cCompatibilityLevel;
                 cmdSql.Parameters.Add(_cCompatibilityLevel);
                }

                // The whole array comes from the connection call, so its status and message follow
                // that method's convention.
                objResultArray = objSqlDatabaseConnection.ExecuteSQLCommandToArray(cmdSql);
			}
			catch (Exception e)
			{
				// The catch takes every exception, so the close and dispose below run on both the
				// success path and the failure path.
				objResultArray[0] = "1";
				objResultArray[1] = e.ToString();
			}

            objSqlDatabaseConnection.Close();
            objSqlDatabaseConnection.Dispose();

			return objResultArray;
		}

        /// <summary>
        /// 通过参数进行插入更新或删除操作
        /// </summary>
        /// <returns>执行的状态信息</returns>
        public string[] UpdateObjectByTextParameter()
        {
            // Uses the same status convention as the insert. The where clause matches iSysCode, so
            // it must hold the target row's key, as DoRetrieveObject sets it. With the
            // constructor's 0, only a row keyed 0 would change.
            string[] objResultArray = { "1", "" };

            SqlDatabaseConnectionServer objSqlDatabaseConnection = new SqlDatabaseConnectionServer();
            objSqlDatabaseConnection.WebOpen();

            System.Text.StringBuilder strSQLText = new System.Text.StringBuilder();
            strSQLText.Append("UPDATE Project_List SET ");
            strSQLText.Append(" cProjectName=@cProjectName");
            strSQLText.Append(", cServer=@cServer");
            strSQLText.Append(", cUsername=@cUsername");
            strSQLText.Append(", cPassword=@cPassword");
            strSQLText.Append(", cDefaultDatabase=@cDefaultDatabase");
            strSQLText.Append(", bIsDefault=@bIsDefault");
            strSQLText.Append(", cMemo=@cMemo");
            strSQLText.Append(", cCompatibilityLevel=@cCompatibilityLevel");
            strSQLText.Append(" where iSysCode=@iSysCode");

            try
            {
               System.Data.SqlClient.SqlCommand cmdSql = new System.Data.SqlClient.SqlCommand(strSQLText.ToString());
               cmdSql.CommandType = CommandType.Text;
                {
                 // Add parameters
                 System.Data.SqlClient.SqlParameter _iSysCode = new System.Data.SqlClient.SqlParameter("@iSysCode", System.Data.SqlDbType.Int, 4);
                 // Only @iSysCode is used to pick the row. Every other column is assigned, so
                 // properties never loaded or changed overwrite the row with their current values,
                 // empty strings included.
                 _iSysCode.Value = this.iSysCode;
                 cmdSql.Parameters.Add(_iSysCode);
                 System.Data.SqlClient.SqlParameter _cProjectName = new System.Data.SqlClient.SqlParameter("@cProjectName", System.Data.SqlDbType.VarChar, 50);
                 _cProjectName.Value = this.cProjectName;
                 cmdSql.Parameters.Add(_cProjectName);
                 System.Data.SqlClient.SqlParameter _cServer = new System.Data.SqlClient.SqlParameter("@cServer", System.Data.SqlDbType.VarChar, 50);
                 _cServer.Value = this.cServer;
                 cmdSql.Parameters.Add(_cServer);
                 System.Data.SqlClient.SqlParameter _cUsername = new System.Data.SqlClient.SqlParameter("@cUsername", System.Data.SqlDbType.VarChar, 50);
                 _cUsername.Value = this.cUsername;
                 cmdSql.Parameters.Add(_cUsername);
                 System.Data.SqlClient.SqlParameter _cPassword = new System.Data.SqlClient.SqlParameter("@cPassword", System.Data.SqlDbType.VarChar, 50);
                 _cPassword.Value = this.cPassword;
                 cmdSql.Parameters.Add(_cPassword);
                 System.Data.SqlClient.SqlParameter _cDefaultDatabase = new System.Data.SqlClient.SqlParameter("@cDefaultDatabase", System.Data.SqlDbType.VarChar, 50);
                 _cDefaultDatabase.Value = this.cDefaultDatabase;
                 cmdSql.Parameters.Add(_cDefaultDatabase);
                 System.Data.SqlClient.SqlParameter _bIsDefault = new System.Data.SqlClient.SqlParameter("@bIsDefault", System.Data.SqlDbType.Bit, 1);
                 _bIsDefault.Value = this.bIsDefault;
                 cmdSql.Parameters.Add(_bIsDefault);
                 System.Data.SqlClient.SqlParameter _cMemo = new System.Data.SqlClient.SqlParameter("@cMemo", System.Data.SqlDbType.Text);
                 _cMemo.Value = this.cMemo;
                 cmdSql.Parameters.Add(_cMemo);
                 System.Data.SqlClient.SqlParameter _cCompatibilityLevel = new System.Data.SqlClient.SqlParameter("@cCompatibilityLevel", System.Data.SqlDbType.VarChar, 50);
                 _cCompatibilityLevel.Value = this.cCompatibilityLevel;
                 cmdSql.Parameters.Add(_cCompatibilityLevel);
                }

                objResultArray = objSqlDatabaseConnection.ExecuteSQLCommandToArray(cmdSql);
            }
            catch (Exception e)
            {
                // Any failure is reported as status 1 with the full exception text in slot 1.
                objResultArray[0] = "1";
                objResultArray[1] = e.ToString();
            }

            // The connection is closed and disposed after the try and catch, so it is released
            // whether the update succeeded or failed.
            objSqlDatabaseConnection.Close();
            objSqlDatabaseConnection.Dispose();

            return objResultArray;
        }
	}
}
