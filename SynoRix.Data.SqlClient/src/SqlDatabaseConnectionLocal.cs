/*
 * Wraps one SqlConnection per instance for SQL Server access. An open method creates and opens the
 * connection, each query method runs its SQL text against that stored connection, and Close
 * disposes it and clears the field. Callers must open before querying, because every query method
 * uses dbConn as it stands. The open methods, ExecuteSQL and ExecuteTransation report failure as
 * false, while the other query methods let exceptions reach the caller.
 */
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Configuration;

namespace SynoRix.Data.SqlClient
{
	#region 类SqlDatabaseConnectionLocal说明
	///***************************************
	///版本：2005.05.25第1版
	///功能：用于实现SqlServer数据库访问支持
	///*************************************** 
	#endregion
	public class SqlDatabaseConnectionLocal : System.ComponentModel.Component
	{
		/// <summary>
		/// Process-wide value read by the parameterless WindowsOpen; assigning it affects every
		/// instance that opens afterward.
		/// </summary>
		public static   string   ConnectionString   =   string.Empty;
		public static   string   DefaultDatabase   =   string.Empty;
		
		private System.ComponentModel.Container components = null;
		/// <summary>
		/// Set by each open method and reset to null by Close; every query method passes it to its
		/// command or adapter.
		/// </summary>
		private System.Data.SqlClient.SqlConnection dbConn=null  ;
		public SqlDatabaseConnectionLocal(System.ComponentModel.IContainer container)
		{
			///
			/// 必需的设计器支持
			///
			container.Add(this);
			InitializeComponent();
		}
		public SqlDatabaseConnectionLocal()  //构造函数形实一致问题
		{
			///
			/// 必需的设计器支持
			///
			InitializeComponent();
		}
		protected override void Dispose(bool disposing)
		{
			if(disposing && components!=null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}
		#region 方法Open测试接口
		/// <summary>
		/// Replaces dbConn with a new connection on each call; any exception, including one from a
		/// malformed string, yields false.
		/// </summary>
		public bool WindowsOpen(string    ConnectionStrings)
		{
			try
			{
                dbConn = new SqlConnection(ConnectionStrings);
				dbConn.Open();
				return true;
			}
			catch
			{
				return false;
			}
		}
		public bool WebOpen(string    AppSettingName)
		{
			try
			{
                // Looks up the connection string by key in the appSettings section of the
                // configuration file.
                dbConn = new SqlConnection(ConfigurationSettings.AppSettings[AppSettingName]);
                dbConn.Open();
				return true;
			}
			catch
			{
				return false;
			}
		}		
		public bool WindowsOpen()
		{
			try
			{
                dbConn = new SqlConnection(ConnectionString);
				dbConn.Open();
				return true;
			}
			catch
			{
				return false;
			}
		}
		#endregion
		#region 方法Close测试接口
		public void Close()
		{
			// The null and state checks let Close run on a never-opened or already-closed
			// connection, and a second call does nothing because dbConn becomes null.
			if(dbConn!=null)
			{
				if   (dbConn.State!=System.Data.ConnectionState.Closed)
				{
					dbConn.Close();
				}
				dbConn.Dispose();
			}
			dbConn=null;  //GC自动回收
		}
		#endregion
		public bool ExecuteSQL(string    SQL)
		{
            SqlCommand m_cmd = new SqlCommand(SQL, this.dbConn);//操作SQL命令对象
			try
			{
				m_cmd.ExecuteNonQuery();
				return true;
			}
			catch
			{
				return false;
			}

		}
		public SqlDataAdapter ExecuteAdapter(string SQL)//用来支持数据库操作
		{
            return new SqlDataAdapter(SQL, this.dbConn);
		}
		public    DataSet  ExecuteDataSet(string SQL,string          TableName)
		{
			DataSet ds = new DataSet();
            SqlDataAdapter da = new SqlDataAdapter(SQL, this.dbConn);
			da.Fill(ds, TableName);
			return ds;
		}

		public	   SqlDataReader   ExecuteReader(string          SQL)
		{
            SqlCommand myCommand = new SqlCommand(SQL, this.dbConn);
            SqlDataReader sdr = myCommand.ExecuteReader();
			return sdr;
		}

		public int  RetrieveAffectRecordNum(string    SQL)
		{
            // Counts rows by filling the whole result into a temporary table, so a SELECT matching
            // 3 rows returns 3.
            SqlDataAdapter da = new SqlDataAdapter(SQL, this.dbConn);
			DataSet ds=new DataSet();
			da.Fill(ds,"_TableName");
			return ds.Tables["_TableName"].Rows.Count;
		}
		public	    string   RetrieveFirstCellValue(string   SQL)
		{
            SqlCommand cmd = new SqlCommand(SQL, this.dbConn);
			// Convert.ToString turns a null result (no rows) or DBNull into an empty string.
			return System.Convert.ToString(cmd.ExecuteScalar());	
		}

		public    bool     ExecuteTransation(ArrayList   SQL)
		{
			bool result=false;
			//建立SqlCommand
            SqlCommand cmd = this.dbConn.CreateCommand();
			
			//启动一个数据库事务
            SqlTransaction myTrans = this.dbConn.BeginTransaction();
			
			//将SqlCommand加入SqlTransaction
			cmd.Connection=this.dbConn;
			// SqlClient rejects commands on a connection with a pending transaction unless they
			// carry that transaction.
			cmd.Transaction=myTrans;		

			try
			{
				// Statements run in list order; the first failure stops the loop and rolls back
				// the earlier ones, so the batch commits entirely or not at all. An empty list
				// commits nothing and returns true.
				for(int i=0;i<SQL.Count;i++)
				{
					cmd.CommandText=SQL[i].ToString();
					cmd.ExecuteNonQuery();
				}
				//提交数据事务
				myTrans.Commit();
				result=true;
			}
			catch
			{
				//数据事务回滚
				myTrans.Rollback();
				result=false;
			}
			return(result);	

		}
		public string  RetrieveFieldValue(string        TableName,string      FieldName,string     Condition)
		{
            // With FieldName Name, TableName Users and Condition Id=1 this runs Select Name from
            // Users where Id=1 and returns the first column of the first row as text.
            SqlCommand cmd = new SqlCommand("Select "+FieldName+" from "+TableName+" where " + Condition, this.dbConn);    
			return System.Convert.ToString(cmd.ExecuteScalar());		
		}

		#region 组件设计器生成的代码
		/// <summary> 
		/// 设计器支持所需的方法 - 不要使用代码编辑器修改
		/// 此方法的内容。
		/// </summary>
		private void InitializeComponent()
		{
		}
		#endregion
	}
}
