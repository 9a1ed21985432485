/*
 * Runs SQL text through one SqlConnection held in a static field, so every instance and every
 * caller in the process shares the same connection. Opening from any instance replaces the
 * connection seen by all others, and Close from any instance closes it for all. The query methods
 * behave as in the per-instance connection class: results come back as flags, strings, counts,
 * datasets, readers or adapters.
 */
using System.Collections;
using System.Data.SqlClient;
using System.ComponentModel;
using System.Data;
using System.Configuration;

namespace DatabaseDictionary
{
	public class SqlDatabaseConnectionLocal : System.ComponentModel.Component
	{
		private System.ComponentModel.Container components;
		/// <summary>
		/// Static, so it outlives any single instance; disposing an instance does not close it,
		/// only Close does.
		/// </summary>
		public static System.Data.SqlClient.SqlConnection dbConn = null;
		public static string ConnectionString = string.Empty;
		public static string DefaultDatabase = string.Empty;
 		
		/// <summary>
		/// Adding to the container ties this component's disposal to the container's.
		/// </summary>
		public SqlDatabaseConnectionLocal(System.ComponentModel.IContainer container)
		{
			///
			/// Required for Windows.Forms Class Composition Designer support
			///
		    container.Add(this);
			InitializeComponent();
		}

		public SqlDatabaseConnectionLocal()
        {
			///
			/// required for Windows Form Designer support
			///
			InitializeComponent();
		}

		#region Component Designer generated code
		protected override void Dispose(bool disposing)
		{
			if(disposing && components !=null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
		}
		#endregion

		public bool WindowsOpen(string ConnectionStrings)
		{
			
			try
			{
				dbConn = new System.Data.SqlClient.SqlConnection(
					ConnectionStrings);
				dbConn.Open();
				return true;
			}
			catch
			{
				return false;
			}
		}


		public bool WebOpen(string AppSettingName)
		{
			
			try
			{
				dbConn = new System.Data.SqlClient.SqlConnection(
					System.Configuration.ConfigurationSettings.AppSettings[AppSettingName]);
				dbConn.Open();
				return true;
			}
			catch
			{
				return false;
			}
		}



		/// <summary>
		/// Uses the static ConnectionString, which must be assigned before this call.
		/// </summary>
		public bool WindowsOpen()
		{
			
			try
			{
				dbConn = new System.Data.SqlClient.SqlConnection(
					ConnectionString);
				dbConn.Open();
				return true;
			}
			catch
			{
				return false;
			}

		}

        //Close the database
        public void Close()
        {
            if (dbConn != null)
            {
                if (dbConn.State != ConnectionState.Closed)
                    dbConn.Close();
                dbConn.Dispose();
            }
            dbConn = null;
        }

		
		/// <summary>
		/// ExecuteSQL
		/// </summary>
		public bool ExecuteSQL(string SQL)
		{
			
			// Returns false on any execution error rather than throwing, so the error text is not
			// passed on.
			SqlCommand dbComm= new SqlCommand(SQL, dbConn);
			try
			{
				dbComm.ExecuteNonQuery();
				return true;
			}
			catch
			{
				return false;
			}
        }


        public System.Data.SqlClient.SqlDataAdapter ExecuteAdapter(string SQL)
        {
            // The adapter is returned unfilled; when the caller fills it, Fill opens and closes
            // the connection itself if it is closed.
            return new System.Data.SqlClient.SqlDataAdapter(SQL, dbConn);
        }

        /// <summary>
		/// ExecuteDataSet
		/// </summary>
		public DataSet ExecuteDataSet(string SQL,string TableName)
		{
			SqlDataAdapter da;
			DataSet ds = new DataSet();
			da = new System.Data.SqlClient.SqlDataAdapter(SQL, dbConn);
			da.Fill(ds,TableName);
			return ds;
		}

		public SqlDataReader ExecuteReader(string SQL)
		{
			SqlCommand dbComm = new System.Data.SqlClient.SqlCommand(SQL, dbConn);
			// The reader keeps the shared connection busy until the caller closes it.
			return dbComm.ExecuteReader();
		}


		/// <summary>
		/// RetrieveAffectRecordNum
		/// </summary>
		public int RetrieveAffectRecordNum(string SQL)
		{
			SqlDataAdapter da;
			DataSet ds = new DataSet();
			da = new System.Data.SqlClient.SqlDataAdapter(SQL, dbConn);
			// Counts rows returned, not rows changed: a query returning 3 rows fills table
			// _TableName with 3 rows and the method returns 3.
			da.Fill(ds,"_TableName");
			return ds.Tables["_TableName"].Rows.Count;
		}

		/// <summary>
		/// RetrieveFirstCellValue
		/// </summary>
		public string RetrieveFirstCellValue(string SQL)
		{
			SqlCommand dbComm = new System.Data.SqlClient.SqlCommand(SQL, dbConn);			
			return System.Convert.ToString(dbComm.ExecuteScalar());			
		}

		/// <summary>
		/// Execute Transation
		/// </summary>
		public bool ExecuteTransation(ArrayList SQL)
		{
			bool ok=false;
			SqlCommand cmd = dbConn.CreateCommand();
			SqlTransaction tx = dbConn.BeginTransaction();
			cmd.Connection = dbConn;
			cmd.Transaction = tx;
			
			try
			{
				for(int i=0; i<SQL.Count; i++)
				{
					cmd.CommandText = SQL[i].ToString();
					cmd.ExecuteNonQuery();
				}
				tx.Commit();
				ok=true;
			}
			catch
			{
				tx.Rollback();
				ok=false;
			}
			return ok;
		}

		/// <summary>
		/// RetrieveFieldValue
		/// </summary>
		public string RetrieveFieldValue(string TableName, string FieldName, string Condition)
		{
			// Builds the statement by concatenation, so table Users, field Name and condition Id=1
			// give Select Name from Users where Id=1; Condition must be non-empty because where is
			// always appended.
			SqlCommand dbComm = new 
				System.Data.SqlClient.SqlCommand("Select "+FieldName+ " from "+TableName+" where "+Condition, dbConn);
			return System.Convert.ToString(dbComm.ExecuteScalar());			
		}		
	}
}
