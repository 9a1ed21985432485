/*
 * Holds one project module row and moves it to and from SQL Server. Either RetrieveObject overload
 * fills the properties from view v_Project_Module_List and reports whether a row matched.
 * InsertObject and UpdateObject send the current values to stored procedures and return the first
 * two columns of their answer. Each method opens its own SqlDatabaseConnectionServer with
 * WindowsOpen, then closes and disposes it before returning, so no connection is shared between
 * calls.
 */
using System;
using System.Data.SqlClient;

namespace DorbeTor
{
	/// <summary>
	/// Project_Module_List 的摘要描述。
	/// </summary>
	public class Project_Module_List
	{
		private int _iSysCode;
		private string _cName;
		private int _iProjectID;
		private int _iStatus;
		private string _iStatusName;

		/// <summary>
		/// Defaults are set through the properties: zero for the numbers and empty strings for the
		/// text. A RetrieveObject call that finds no row leaves these values on a fresh instance.
		/// </summary>
		public Project_Module_List()
		{
			iSysCode = 0;
			cName = string.Empty;
			iProjectID = 0;
			iStatus = 0;
			iStatusName = string.Empty;
		}

		public int iSysCode
		{
			get
			{
				return _iSysCode;
			}
			set
			{
				_iSysCode = value;
			}
		}

		public string cName
		{
			get
			{
				return _cName;
			}
			set
			{
				_cName = value;
			}
		}

		public int iProjectID
		{
			get
			{
				return _iProjectID;
			}
			set
			{
				_iProjectID = value;
			}
		}

		public int iStatus
		{
			get
			{
				return _iStatus;
			}
			set
			{
				_iStatus = value;
			}
		}

		public string iStatusName
		{
			get
			{
				return _iStatusName;
			}
			set
			{
				_iStatusName = value;
			}
		}

		/// <summary>
		/// Doubles every single quote so that a value can sit inside a '...' literal in
		/// concatenated SQL; for example, a'b becomes a''b. Null becomes an empty string.
		/// </summary>
		private static string QuoteText(string value)
		{
			return value == null ? "" : value.Replace("'", "''");
		}

		/// <summary>
		/// Reads the module whose iSysCode is ModuleSysCode.
		/// </summary>
		public bool RetrieveObject(int ModuleSysCode)
		{
			bool IsFound = false;

			SqlDatabaseConnectionServer dbAIIS = new SqlDatabaseConnectionServer();
			dbAIIS.WindowsOpen();

			// The module code goes in as the @iSysCode parameter, not as text in the query.
			SqlCommand Query = new SqlCommand("Select iSysCode, cName, iProjectID, cProjectName, iStatus, iStatusName from v_Project_Module_List where iSysCode=@iSysCode order by cName");
			Query.Parameters.AddWithValue("@iSysCode", ModuleSysCode);

			SqlDataReader drProjectModule = null;
			try
			{
				drProjectModule = dbAIIS.ExecuteSQLCommandToReader(Query);
				// With no row the properties keep their values and false is returned.
				while (drProjectModule.Read())
				{
					// Each column goes through ToString and Convert.ToInt32, so a NULL column
					// gives an empty string and a FormatException. With several rows, the last one
					// read fills the object.
					this.iSysCode = System.Convert.ToInt32(drProjectModule["iSysCode"].ToString());
					this.cName = drProjectModule["cName"].ToString();
					this.iProjectID = System.Convert.ToInt32(drProjectModule["iProjectID"].ToString());
					this.iStatus = System.Convert.ToInt32(drProjectModule["iStatus"].ToString());
					this.iStatusName = drProjectModule["iStatusName"].ToString();

					IsFound = true;
				}
			}
			finally
			{
				// This block runs even when the query or a conversion throws. The reader is still
				// null if ExecuteSQLCommandToReader threw.
				if (drProjectModule != null)
				{
					drProjectModule.Close();
				}
				dbAIIS.Close();
				dbAIIS.Dispose();
			}

			return IsFound;
		}

		public bool RetrieveObject(int SystemCode, string ModuleName)
		{
			bool IsFound = false;

			SqlDatabaseConnectionServer dbAIIS = new SqlDatabaseConnectionServer();
			dbAIIS.WindowsOpen();

			// Selects by project and module name. The name passes through QuoteText, and
			// SystemCode, being an int, goes in as digits. If several rows match, the last one
			// read fills the object.
			string Query = "Select iSysCode, cName, iProjectID, cProjectName, iStatus, iStatusName from v_Project_Module_List where iProjectID=" + SystemCode + " and cName='" + QuoteText(ModuleName) + "'";

			SqlDataReader drProjectModule = dbAIIS.ExecuteReader(Query);
			while (drProjectModule.Read())
			{
				this.iSysCode = System.Convert.ToInt32(drProjectModule["iSysCode"].ToString());
				this.cName = drProjectModule["cName"].ToString();
				this.iProjectID = System.Convert.ToInt32(drProjectModule["iProjectID"].ToString());
				this.iStatus = System.Convert.ToInt32(drProjectModule["iStatus"].ToString());
				this.iStatusName = drProjectModule["iStatusName"].ToString();

				IsFound = true;
			}
			drProjectModule.Close();
			dbAIIS.Close();
			dbAIIS.Dispose();

			return IsFound;
		}

		public string[] InsertObject()
		{
			// Starts as {"1", ""}, and the first two columns of each returned row overwrite it.
			// With no rows the default comes back; with several rows the last one wins.
			string[] OutputNote = { "1", "" };
			// Builds text such as p_Project_Module_List_Insert @cName = 'Sales', @iProjectID =
			// '3', @iStatus = '1' for Project_Code 3 and iStatus 1. The project comes from
			// Information.Project_Code, not from iProjectID.
			string Query = "p_Project_Module_List_Insert"
				+ " @cName = '" + QuoteText(this.cName) 
				+ "', @iProjectID = '" + Information.Project_Code 
				+ "', @iStatus = '" + this.iStatus 
				+ "'";

			SqlDatabaseConnectionServer dbAIIS = new SqlDatabaseConnectionServer();
			dbAIIS.WindowsOpen();
			SqlDataReader drProjectModule = dbAIIS.ExecuteReader(Query);
			while (drProjectModule.Read())
			{
				OutputNote[0] = drProjectModule[0].ToString();
				OutputNote[1] = drProjectModule[1].ToString();
			}
			dbAIIS.Close();
			dbAIIS.Dispose();

			return OutputNote;
		}

		public string[] UpdateObject()
		{
			string[] OutputNote = { "1", "" };
			// Same form as in InsertObject, but keyed by iSysCode and sending this object's own
			// iProjectID; for example, iSysCode 7 gives @iSysCode = '7' first.
			string Query = "p_Project_Module_List_Update"
				+ " @iSysCode = '" + this.iSysCode
				+ "', @cName = '" + QuoteText(this.cName)
				+ "', @iProjectID = '" + this.iProjectID
				+ "', @iStatus = '" + this.iStatus
				+ "'";

			SqlDatabaseConnectionServer dbAIIS = new SqlDatabaseConnectionServer();
			dbAIIS.WindowsOpen();
			SqlDataReader drProjectModule = dbAIIS.ExecuteReader(Query);
			while (drProjectModule.Read())
			{
				OutputNote[0] = drProjectModule[0].ToString();
				OutputNote[1] = drProjectModule[1].ToString();
			}
			dbAIIS.Close();
			dbAIIS.Dispose();

			return OutputNote;
		}
	}
}
