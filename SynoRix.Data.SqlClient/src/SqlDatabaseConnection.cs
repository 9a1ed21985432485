/*
 * Wraps one SqlConnection per instance and runs SQL text, commands, stored procedures and
 * transactions on it, returning scalars, readers, DataSets or string lists, and binding results to
 * GridView and DropDownList controls. A caller opens the connection with WindowsOpen or WebOpen,
 * calls any number of execute methods, then calls Close. Several methods catch exceptions, record
 * the message through SetException into Exceptions, and return false, zero, null, an empty DataSet
 * or a default pair; others let exceptions propagate. The connection string and default database
 * are static, so every instance shares them.
 */
using System;
using System.Collections;
using System.Configuration;
using System.Data;
using System.Data.SqlClient;
using System.Web.UI.WebControls;
using System.ComponentModel; 

namespace SynoRix.Data.SqlClient
{
	/// <summary>
	/// MSSQL通用类
	/// </summary>
	public class SqlDatabaseConnection  : System.ComponentModel.Component
	{
		/// <summary>
		/// Static backing field: setting ConnectionString on any instance changes it for all
		/// instances, and the parameterless WindowsOpen reads it.
		/// </summary>
		protected static string _ConnectionString = string.Empty;	// 数据库连接字符串
		protected static string _DefaultDatabase = string.Empty;		// 数据库默认数据库
		//数据库连接字符串
		public string ConnectionString
		{
			get
			{
				return _ConnectionString;
			}
			set
			{
				_ConnectionString = value;
			}
		}
		//默认数据库
		public string DefaultDatabase
		{
			get
			{
				return _DefaultDatabase;
			}
			set
			{
				_DefaultDatabase = value;
			}
		}

		/// <summary>
		/// Holds the last recorded failure message; it is overwritten on each failure and not
		/// cleared on success, so callers should check return values rather than whether this is
		/// non-empty.
		/// </summary>
		protected string _Exceptions = string.Empty;
		public string Exceptions
		{
			get
			{
				return _Exceptions;
			}
		}
		private System.ComponentModel.Container components;
		/// <summary>
		/// Assigned by each Open method and set to null by Close; every execute method uses it as
		/// it stands, so the connection must be opened first.
		/// </summary>
		private SqlConnection dbConn;

		/// <summary>
		/// Registers this component with the container, so disposing the container disposes it too.
		/// </summary>
		public SqlDatabaseConnection( System.ComponentModel.IContainer container)
		{
			container.Add(this);
			InitializeComponent();
		}

		public SqlDatabaseConnection()
		{
			InitializeComponent();		
		}
		/// <summary>
		/// Only the designer container is disposed here; Close is what releases dbConn.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
		#region 连接数据库
		/// <summary>
		/// Returns true once the connection opens; on failure it records the message and returns
		/// false.
		/// </summary>
		public bool WindowsOpen(string ConnectionStrings)
		{
			try
			{
				dbConn = new SqlConnection(ConnectionStrings);
				dbConn.Open();		
				return true;
			}
			catch(Exception Ex) 
			{
				SetException(Ex.Message.ToString());
				return false;
			}
		}

		/// <summary>
		/// Reads the connection string from the named appSettings key; a missing key gives a null
		/// string, Open then throws, and the method returns false.
		/// </summary>
		public bool WebOpen(string AppSettingName)
		{
			try
			{
				dbConn = new SqlConnection(ConfigurationManager.AppSettings[AppSettingName]);
				dbConn.Open();		
				return true;
			}
			catch(Exception Ex) 
			{
				SetException(Ex.Message.ToString());
				return false;
			}
		}

		/// <summary>
		/// Same as the keyed overload, using the fixed key "ConnectionString".
		/// </summary>
		public bool WebOpen()
		{
			try
			{
				dbConn = new SqlConnection(ConfigurationManager.AppSettings["ConnectionString"]);
				dbConn.Open();		
				return true;
			}
			catch(Exception Ex) 
			{
				SetException(Ex.Message.ToString());
				return false;
			}
		}

		public bool WindowsOpen()
		{
			try
			{
				dbConn = new SqlConnection(this.ConnectionString);
				dbConn.Open();		
				return true;
			}
			catch(Exception Ex) 
			{
				SetException(Ex.Message.ToString());
				return false;
			}
		}

		#endregion
		#region 关闭数据库连接
		/// <summary>
		/// Can be called repeatedly or before any open: it closes only a connection that is not
		/// already closed, disposes it, then clears dbConn.
		/// </summary>
		public void Close()
		{
			if(dbConn!=null)
			{
				if(dbConn.State!=ConnectionState.Closed)
				{
					dbConn.Close(); 
				}
				dbConn.Dispose(); 
			}
			dbConn = null;
		}		
		#endregion
        /// <summary>
        /// Collects column 0 of each row as a string, so rows (5,'a'),(7,'b') give ["5","7"]; a
        /// NULL cell becomes an empty string. Exceptions propagate.
        /// </summary>
        public ArrayList ExecuteArrayList(string SQL)
        {
            ArrayList al = new ArrayList();
            SqlCommand sqlComm = new SqlCommand(SQL, dbConn);
            SqlDataReader reader = sqlComm.ExecuteReader();

            while (reader.Read())
            {
                al.Add(reader[0].ToString());

            }

            reader.Close();
            return al;
        }
		/// <summary>
		/// Returns the rows affected; a failure also returns 0, so 0 alone does not show whether it
		/// failed. The command is disposed only on success.
		/// </summary>
		public int ExecuteSQLCommand(SqlCommand sqlComm)
		{
			int liReturnValue=0;
			try
			{
				sqlComm.Connection= dbConn;
				liReturnValue=sqlComm.ExecuteNonQuery();
				sqlComm.Dispose();
			}
			catch(Exception ex)
			{
				SetException(ex.Message.ToString());
			}
			return liReturnValue;
		}		
		/// <summary>
		/// Starts from a default pair; each row overwrites both slots, so the last row wins: rows
		/// (0,'ok'),(2,'x') give ["2","x"], and no rows returns the default. On failure only slot 1
		/// is replaced, by the formatted message.
		/// </summary>
		public string[] ExecuteSQLCommandToArray(SqlCommand sqlComm)
		{
			string[] sReturnValue={"1","出错"};
			try
			{
				sqlComm.Connection= dbConn;
				SqlDataReader myReader=sqlComm.ExecuteReader();
				while(myReader.Read())
				{
					sReturnValue[0]=myReader[0].ToString();
					sReturnValue[1]=myReader[1].ToString();
				}
				myReader.Close();
				sqlComm.Dispose();
			}
			catch(Exception ex)
			{
				sReturnValue[1]=SetException(ex.Message.ToString());
			}
			return sReturnValue;
		}
		/// <summary>
		/// Returns an open reader that the caller must close, or null on failure.
		/// </summary>
		public SqlDataReader ExecuteSQLCommandToReader(SqlCommand sqlComm)
		{
			SqlDataReader myReader=null;
			try
			{
				sqlComm.Connection= dbConn;
				myReader=sqlComm.ExecuteReader();
			}
			catch(Exception ex)
			{
				SetException(ex.Message.ToString());
			}
			return myReader;
		}		
		/// <summary>
		/// Forces the stored-procedure command type, so CommandText must be a procedure name.
		/// </summary>
		public SqlDataReader ExecuteStoredProcedureSqlCommandToReader(SqlCommand sqlComm)
		{
			SqlDataReader myReader=null;
			try
			{
				sqlComm.Connection= dbConn;
				sqlComm.CommandType=CommandType.StoredProcedure;
				myReader=sqlComm.ExecuteReader();
			}
			catch(Exception ex)
			{
				SetException(ex.Message.ToString());
			}
			return myReader;
		}		
		/// <summary>
		/// On failure the DataSet is still returned, empty or partly filled.
		/// </summary>
		public DataSet ExecuteStoredProcedureSqlCommandToDataSet(SqlCommand sqlComm,string TableName)
		{
			DataSet ds = new DataSet();
			try
			{
				SqlDataAdapter da = new SqlDataAdapter() ;
				sqlComm.Connection= dbConn;
				sqlComm.CommandType=CommandType.StoredProcedure;
				da.SelectCommand=sqlComm;
				da.Fill(ds,TableName);
			}
			catch(Exception ex)
			{
				SetException(ex.Message.ToString());
			}
			return ds;
		}
		/// <summary>
		/// Without a table name the adapter names the tables Table, Table1 and so on.
		/// </summary>
		public DataSet ExecuteStoredProcedureSqlCommandToDataSet(SqlCommand sqlComm)
		{
			DataSet ds = new DataSet();
			try
			{
				SqlDataAdapter da = new SqlDataAdapter() ;
				sqlComm.Connection= dbConn;
				sqlComm.CommandType=CommandType.StoredProcedure;
				da.SelectCommand=sqlComm;
				da.Fill(ds);
			}
			catch(Exception ex)
			{
				SetException(ex.Message.ToString());
			}
			return ds;
		}
		#region 执行SQL语句
		/// <summary>
		/// Returns true even when no rows change; only an exception gives false.
		/// </summary>
		public bool ExecuteSQL(string SQL) 
		{			
			SqlCommand SQLcmd = new SqlCommand(SQL, dbConn);
			try
			{
				SQLcmd.ExecuteNonQuery();
				return true;
			} 
			catch(Exception Ex)
			{
				SetException(Ex.Message.ToString());
				return false;
			}
		}		
		#endregion				
		#region 执行SQL语句
		/// <summary>
		/// Returns an adapter that is not yet filled, bound to the shared connection.
		/// </summary>
		public SqlDataAdapter ExecuteAdapter(string SQL) 
		{			
			return new SqlDataAdapter(SQL, dbConn);
		}		
		#endregion				
		#region 返回一条语句SQL，将结果以字符串的形式返回
		/// <summary>
		/// Convert.ToString turns both a null result (no rows) and a DBNull cell into an empty
		/// string.
		/// </summary>
		public string RetrieveFirstCellValue(string SQL) //返回第一个单元格的值
		{							
			SqlCommand SQLcmd = new SqlCommand(SQL, dbConn);
			return Convert.ToString(SQLcmd.ExecuteScalar());		
		}	
		#endregion
	
		#region 执行一条SQL语句，并将结果放入一个DATASET中
		/// <summary>
		/// Unlike the stored-procedure variants, exceptions propagate from Fill.
		/// </summary>
		public DataSet ExecuteDataSet(string SQL,string TableName) 
		{					
			SqlDataAdapter SQLadc;
			DataSet SQLdst = new DataSet();
			SQLadc = new SqlDataAdapter(SQL, dbConn);
			SQLadc.Fill(SQLdst,TableName);
			return  SQLdst;	     
		}	
		public DataSet ExecuteDataSet(string SQL) 
		{					
			SqlDataAdapter SQLadc;
			DataSet SQLdst = new DataSet();
			SQLadc = new SqlDataAdapter(SQL, dbConn);
			SQLadc.Fill(SQLdst);
			return  SQLdst;	     
		}	
		#endregion
		#region 执行一条SQL语句，并将结果放入一个DataReader中
		/// <summary>
		/// The caller must close the returned reader.
		/// </summary>
		public SqlDataReader ExecuteReader(string SQL) 
		{					
			SqlCommand sqlComm = new SqlCommand(SQL,dbConn);
			return sqlComm.ExecuteReader();
		}	
		#endregion
		#region 查询记录的总数
		/// <summary>
		/// Counts rows by loading them all into a DataSet, so this is the number of rows the query
		/// returns.
		/// </summary>
		public int RetrieveAffectRecordNum(string SQL) 
		{					
			SqlDataAdapter SQLadc;
			DataSet SQLdst = new DataSet();
			SQLadc = new SqlDataAdapter(SQL, dbConn);
			SQLadc.Fill(SQLdst,"_TableName");
			return  SQLdst.Tables["_TableName"].Rows.Count;	     
		}	
		#endregion
		#region 事物处理
		/// <summary>
		/// Runs each item's ToString as SQL on one command inside one transaction, in list order;
		/// the first failure rolls back all earlier statements and returns false. An empty list
		/// commits and returns true.
		/// </summary>
		public bool ExecuteTransation(ArrayList SQL)
		{
			bool bResult = false;
			SqlCommand SQLcmd = dbConn.CreateCommand();			
			SqlTransaction SQLts = dbConn.BeginTransaction();  
			SQLcmd.Connection = dbConn;
			SQLcmd.Transaction = SQLts;  
			try            
			{
				for (int i = 0; i < SQL.Count; i++) 
				{
					SQLcmd.CommandText = SQL[i].ToString();
					SQLcmd.ExecuteNonQuery();         			
				}
				SQLts.Commit();	
				bResult = true;
			}
			catch(Exception Ex)
			{
				SetException(Ex.Message.ToString());
				SQLts.Rollback();
				bResult = false;
			}
			return bResult;
		}     

		/// <summary>
		/// The page index is set before DataBind so the grid renders that page of the query's first
		/// table.
		/// </summary>
		public void GridViewBind(GridView paraGridView,int paraPageIndex,string paraSQL)
		{
			paraGridView.DataSource = ExecuteDataSet(paraSQL).Tables[0].DefaultView;
			paraGridView.PageIndex = paraPageIndex;
			paraGridView.DataBind();
		}				

		/// <summary>
		/// Same as ExecuteTransation, but each item is a stored procedure name run with no
		/// parameters.
		/// </summary>
		public bool ExecuteProcedureTransation(ArrayList SQL)
		{
			bool bResult = false;
			SqlCommand SQLcmd = dbConn.CreateCommand();			
			SQLcmd.CommandType = CommandType.StoredProcedure;
			SqlTransaction SQLts = dbConn.BeginTransaction(); 			
			SQLcmd.Connection = dbConn;
			SQLcmd.Transaction = SQLts;  
			try            
			{
				for (int i = 0; i < SQL.Count; i++) 
				{
					SQLcmd.CommandText = SQL[i].ToString();
					SQLcmd.ExecuteNonQuery();         			
				}
				SQLts.Commit();	
				bResult = true;
			}
			catch(Exception Ex)
			{
				SetException(Ex.Message.ToString());
				SQLts.Rollback();
				bResult = false;
			}
			return bResult;
		}     
		#endregion		
		#region 异常出来
		/// <summary>
		/// Replaces CR and LF with the U+001F control character so the message stays on one line,
		/// then prefixes a fixed text ending in literal backslash-n sequences rather than newlines.
		/// </summary>
		private string SetException(string paraException)
		{
			_Exceptions = "操作失败，请将下面的错误信息反馈给管理员。\\n\\n" + paraException.Replace('\r','\u001F').Replace('\n','\u001F');//修改换行问题
			return Exceptions;
		}
		#endregion

		#region 查询某字段的值
		/// <summary>
		/// Concatenates the three arguments into the query text as given: ("Users","Name","Id=3")
		/// gives "Select Name from Users where Id=3".
		/// </summary>
		public string RetrieveFieldValue(string TableName,string FieldName,string Condition) 
		{					
			SqlCommand SQLcmd = new SqlCommand("Select " + FieldName + " from " + TableName + " where " + Condition, dbConn);
			return Convert.ToString(SQLcmd.ExecuteScalar());		
		}	
		#endregion

		#region 绑定下拉框
		/// <summary>
		/// 绑定下拉框
		/// </summary>
		/// <param name="ddlMain"></param>
		/// <param name="paraSql">此方式是针对下拉框中的第一个作为Value，第二个作为Text
		/// 两个一定需要，否则有BUG，Value是不需要名的，Text是按列名来的</param>
		public void DropdownListBind(DropDownList ddlMain,string paraSQL)
		{
			// Column 0 supplies the value field and column 1 the text field; a query with fewer
			// than two columns throws here.
			DataTable dtblResult = ExecuteDataSet(paraSQL).Tables[0];
			ddlMain.DataSource = dtblResult.DefaultView;			
			ddlMain.DataValueField = dtblResult.Columns[0].ColumnName.ToString();
			ddlMain.DataTextField = dtblResult.Columns[1].ColumnName.ToString();
			ddlMain.DataBind();
		}
		public void DropdownListBind(DropDownList ddlMain,string paraSQL,string paraDefaultValue)
		{
			DataTable dtblResult = ExecuteDataSet(paraSQL).Tables[0];
			ddlMain.DataSource = dtblResult.DefaultView;			
			ddlMain.DataValueField = dtblResult.Columns[0].ColumnName.ToString();
			ddlMain.DataTextField = dtblResult.Columns[1].ColumnName.ToString();
			ddlMain.DataBind();

			// Selects the first item whose value equals paraDefaultValue by exact string
			// comparison; with no match the selection stays as DataBind left it.
			for (int paraIndex = 0; paraIndex < ddlMain.Items.Count; paraIndex++) 
			{
				if(ddlMain.Items[paraIndex].Value == paraDefaultValue)
				{
					ddlMain.Items[paraIndex].Selected = true;
					break;	
				}
			}
		}
		#endregion
		
		#region 组件设计器生成的代码
		private void InitializeComponent()
		{
		}
		#endregion
	}
}
