using System;
using System.Data;
using MySql.Data.MySqlClient ;
using System.Data.SqlTypes;
using System.Collections;
using System.ComponentModel;
using System.Data.OleDb;
using System.Web.UI.WebControls;
using System.Configuration;
using SynoRix.Data.MySqlClient;

namespace SynoRix.Data.MySqlClient
{
	/// <summary>
	/// MySql Server database connection component wrapping a MySqlConnection object.
	/// Adds many common functions to interact with database .
	/// In addition,retrieve string of connection from setting file of .Net platform
	/// </summary>
	public class MySqlDatabaseConnection : System.ComponentModel.Component
	{
		protected string _ConnectionString = string.Empty;   //store connection string  
		protected string _DefaultDatabase = string.Empty; //store default database  
        
		//the connection string  
		public string ConnectionString 
		{
			get
			{
				return _ConnectionString ;
			}

			set
			{
				_ConnectionString=value;
			} 
		}

		//the default database name 
		public string DefaultDatabase
		{
			get
			{
				return _DefaultDatabase;
			}
			set
			{
				_DefaultDatabase = value ;
			}
		}

		// Exception message store when error occurs  
		protected string _Exceptions = string.Empty ;
		public string Exceptions 
		{
            get {
                return this._Exceptions;
            }
		}
		
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;
		/// <summary>
		/// connection object of MySqlConnection 
		/// </summary>
		private MySqlConnection dbConn = null;  //connection object  
		public MySqlDatabaseConnection(IContainer container)
		{
			///
			/// Required for Windows.Forms Class Composition Designer support
			///
			container.Add(this);
			InitializeComponent();
		}

		public MySqlDatabaseConnection()
		{
			///
			/// Required for Windows.Forms Class Composition Designer support
			///
			InitializeComponent();
		}

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		private void InitializeComponent()
		{
		}
		
		#region Database Operation Methods
		/// <summary>
		/// Open database depending on passes - in setting info 
		/// </summary>
		/// <param name="ConnectionStrings">setting string to connect to database</param>
		/// <returns></returns>
		public bool WindowsOpen(string ConnectionStrings) 
		{
			try 
			{
                this.dbConn = new MySqlConnection(ConnectionStrings);

                this.dbConn.Open();

                return true;
			} 
			catch (Exception e) 
			{
                this.SetException(e.Message.ToString());
                return false;
			}
		}
		
		/// <summary>
		/// default access database AppSettingName
		/// </summary>
		public bool WebOpen(string AppSettingName)
		{
			try 
			{
                this.dbConn = new MySqlConnection(ConfigurationManager.AppSettings[AppSettingName]);

                this.dbConn.Open();

                return true;
			} 
			catch (Exception e) 
			{
                this.SetException(e.Message.ToString());
                return false;
			}      
		}

		/// <summary>
		/// default access database
		/// </summary>
		public bool WebOpen() 
		{
			try 
			{
                this.dbConn = new MySqlConnection(ConfigurationManager.AppSettings["ConnectionString"]);

                this.dbConn.Open();

                return true;
			} 
			catch (Exception e) 
			{
                this.SetException(e.Message.ToString());
                return false;
			}      
		}
		
		/// <summary>
		/// windows system defined database connection 
		/// </summary>
		public bool WindowsOpen() 
		{
			try 
			{
                this.dbConn = new MySqlConnection(ConnectionString);

                this.dbConn.Open();
                return true;
			} 
			catch (Exception e) 
			{
                this.SetException(e.Message.ToString());
                return false;
			}
		}

		//close database  
		public void Close() 
		{
			if (this.dbConn != null) 
			{  
				if (this.dbConn.State != ConnectionState.Closed) 
				{
					this.dbConn.Close();
				}
				this.dbConn.Dispose();   
			}
			this.dbConn = null;
		}
		//Run Sql without transaction
		public ArrayList ExecuteArrayList(string SQL)
		{
			ArrayList myArrayList=new ArrayList();
			MySqlCommand myCommand= new MySqlCommand(SQL,this.dbConn);
			MySqlDataReader reader=myCommand.ExecuteReader() ;
			while(reader.Read())
			{
				myArrayList.Add(reader[0].ToString()) ;
			}
			reader.Close() ;
			return myArrayList ;
		}

		//execute SQL based on command class of MySql  

		/// <summary>
		/// execute SQLCommand - including curd - create update read delete,return the affected rows
		/// </summary>
		public int ExecuteSQLCommand(MySqlCommand sqlComm) 
		{
			int rtn = 0;
			try 
			{
				sqlComm.Connection = this.dbConn;
				rtn = sqlComm.ExecuteNonQuery();
				sqlComm.Dispose();
			} 
			catch (Exception e) 
			{   
				this.SetException(e.Message.ToString());
			}  
			return rtn;
		}

		/// <summary>
		/// execute SQLCommand - including curd - create update read delete,return a string array,with length of two,
		/// string[0] represents success or not - 0 success,1,fail   
		/// string[1] represents the success message or exception message 
		/// </summary>
		public string[]  ExecuteSQLCommandToArray(MySqlCommand mysqlComm) 
		{
			string[] rtn={"1","出错"};
			MySqlDataReader sqlReader = null;
			try 
			{
				mysqlComm.Connection = this.dbConn;
				sqlReader = mysqlComm.ExecuteReader();
				while (sqlReader.Read()) 
				{
					rtn[0]=sqlReader[0].ToString() ;
					rtn[1]=sqlReader[1].ToString() ;
				}
				sqlReader.Close();
				mysqlComm.Dispose();
			} 
			catch (Exception e) 
			{   
				if (sqlReader != null) sqlReader.Close();
				rtn[1]=this.SetException(e.Message.ToString());
			}  
			return rtn;
		}

		/// <summary>
		/// execute SQLCommand - including curd - create update read delete,return a MySqlDataReader Object
		/// </summary>
		public MySqlDataReader ExecuteSQLCommandToReader(MySqlCommand sqlComm) 
		{
			MySqlDataReader sqlReader = null;
			try 
			{
				sqlComm.Connection = this.dbConn;
				sqlReader = sqlComm.ExecuteReader();
			} 
			catch (Exception e) 
			{
				this.SetException(e.Message.ToString());
			}  
			return sqlReader;
		}
		//execute procedure MySqlCommand 
		public MySqlDataReader ExecuteStoredProcedureSqlCommandToReader(MySqlCommand sqlComm)
		{
			MySqlDataReader mSqlReader=null;
			try 
			{
				sqlComm.Connection = this.dbConn;
				sqlComm.CommandType = CommandType.StoredProcedure;
				mSqlReader = sqlComm.ExecuteReader();
			} 
			catch (Exception e) 
			{
				this.SetException(e.Message.ToString());
			}  
			return mSqlReader;  
		}
		//execute stored procedure to dataset ,Execute stored procedure  
		public DataSet ExecuteStoredProcedureSqlCommandToDataSet(MySqlCommand sqlComm, string TableName) 
		{
			DataSet dsSql = new DataSet();
			try 
			{
				MySqlDataAdapter sqlDa = new MySqlDataAdapter();
				sqlComm.Connection = this.dbConn;
				sqlComm.CommandType = CommandType.StoredProcedure;  
				sqlDa.SelectCommand = sqlComm;
				sqlDa.Fill(dsSql, TableName);
			} 
			catch (Exception e) 
			{
				this.SetException(e.Message.ToString());
			}  
			return dsSql;       
		}
		//execute procedure command to dataset 
		public DataSet ExecuteStoredProcedureSqlCommandToDataSet(MySqlCommand sqlComm) 
		{
			DataSet dsSql = new DataSet();
			try 
			{
				MySqlDataAdapter sqlDa = new MySqlDataAdapter();
				sqlComm.Connection = this.dbConn;
				sqlComm.CommandType = CommandType.StoredProcedure;  
				sqlDa.SelectCommand = sqlComm;
				sqlDa.Fill(dsSql);
			} 
			catch (Exception e) 
			{
				this.SetException(e.Message.ToString());
			}       
			return dsSql;       
		}

		//directly excute SQL statements  
		public bool ExecuteSQL(string SQL) 
		{
			MySqlCommand mySqlComm = new MySqlCommand(SQL, this.dbConn);
			try 
			{
			    mySqlComm.ExecuteNonQuery();
				return true;
			} 
			catch (Exception e) 
			{
                this.SetException(e.Message.ToString());
                return false;
			}  
		}  
		//get MySqlAdapter object  
		public MySqlDataAdapter ExecuteAdapter(string SQL) 
		{
			return new MySqlDataAdapter(SQL, this.dbConn);
		}  

		//retrieve first cell'value of the resulted table 
		public string RetrieveFirstCellValue(string SQL) 
		{
			MySqlCommand SQLComm = new MySqlCommand(SQL, this.dbConn);
			return  Convert.ToString(SQLComm.ExecuteScalar());

		}  
        
		//execute sql to get the result and store in dataset as a table   
		public DataSet ExecuteDataSet(string SQL, string TableName) 
		{
            MySqlDataAdapter SQLCAdapter = new MySqlDataAdapter(SQL, this.dbConn);
			DataSet DS1 = new DataSet();
			SQLCAdapter.Fill(DS1, TableName);
			return  DS1;
		}
		public DataSet ExecuteDataSet(string SQL) 
		{
            MySqlDataAdapter SQLCAdapter = new MySqlDataAdapter(SQL, this.dbConn);
			DataSet DS1 = new DataSet();
			SQLCAdapter.Fill(DS1);
			return  DS1;
		}  

		//execuet sql and get the reader by MySqlDataReader  
		public MySqlDataReader ExecuteReader(string SQL) 
		{
			 
			MySqlCommand SQLComm = new MySqlCommand(SQL, this.dbConn);
			return  SQLComm.ExecuteReader();
            
		}  
		//return the record num affected by SQL  
		public int RetrieveAffectRecordNum(string SQL) 
		{
			MySqlDataAdapter SQLCAdapter = new MySqlDataAdapter(SQL, this.dbConn);
            DataSet DS1 = new DataSet();
            SQLCAdapter.Fill(DS1, "_TableName");
			if (DS1.Tables["_TableName"] == null) return Convert.ToInt32(RetrieveFirstCellValue("select row_count()"));
			return DS1.Tables["_TableName"].Rows.Count;
		}  
              
		//carry on a table based on a list of sql- have no out put 
		public bool ExecuteTransation(ArrayList SQL) 
		{
			bool tag = false;
			MySqlCommand SQLComm = this.dbConn.CreateCommand();
			MySqlTransaction dbtransaction = dbConn.BeginTransaction(); 
			SQLComm.Connection = this.dbConn;
			SQLComm.Transaction = dbtransaction;
			try 
			{
				for (int i = 0; i < SQL.Count; i++) 
				{
					SQLComm.CommandText = SQL[i].ToString();
					SQLComm.ExecuteNonQuery();
				} 
				dbtransaction.Commit();
				tag = true;
			} 
			catch (Exception e) 
			{
                this.SetException(e.Message.ToString());
				dbtransaction.Rollback();   
				tag = false;
			} 
			return tag;
		}

		//GridView BIND  
		public void GridViewBind(GridView paraGridView, int paraPageIndex, string paraSQL) 
		{      
			paraGridView.DataSource = this.ExecuteDataSet(paraSQL).Tables[0].DefaultView;
			paraGridView.PageIndex = paraPageIndex;
			paraGridView.DataBind() ;
		}

		//perform stored procedure transation - void
		public bool ExecuteProcedureTransation(ArrayList SQL) 
		{
			bool tag = false;
			MySqlCommand SQLComm = this.dbConn.CreateCommand();
			SQLComm.CommandType = CommandType.StoredProcedure;
			MySqlTransaction dbtransaction = dbConn.BeginTransaction(); 
			SQLComm.Connection = this.dbConn;
			SQLComm.Transaction = dbtransaction;
			try 
			{
				for (int i = 0; i < SQL.Count; i++) 
				{
					SQLComm.CommandText = SQL[i].ToString();
					SQLComm.ExecuteNonQuery();
				} 
				dbtransaction.Commit();
				tag = true;
			} 
			catch (Exception e) 
			{
				this.SetException(e.Message.ToString());
				dbtransaction.Rollback();   
				tag = false;
			}  
			return tag;
		}

		#endregion

		#region Utility Methods
		//record the exception messages 
		private string SetException(string paraException) 
		{
            this._Exceptions = @"操作失败，请将下面的错误信息反馈给管理员。\n\n"+paraException.Replace('\r',(char)31).Replace('\n',(char)31) ;
			return this.Exceptions;     
		}
		#endregion


        /// <summary>
        /// retrieve the field value , 字段值
        /// </summary>
        /// <param name="TableName">表名</param>
        /// <param name="FieldName">字段名</param>
        /// <param name="Condition">条件</param>
        /// <returns>字段值</returns>
        public string RetrieveFieldValue(string TableName, string FieldName,
            string Condition)
        {
            MySqlCommand SQLComm = new MySqlCommand("Select " + FieldName
                   + " from " + TableName + " where " + Condition, this.dbConn);
            return Convert.ToString(SQLComm.ExecuteScalar());
        }
        /// <summary>
        /// bind dropdownlist
        /// </summary>
        /// <param name="ddlMain">binded dropdown list</param>
        /// <param name="paraSQL">sql to get the data source </param>
        public void DropdownListBind(DropDownList ddlMain,string paraSQL) 
        {
            DataTable myDT = ExecuteDataSet(paraSQL).Tables[0];
            ddlMain.DataSource = myDT.DefaultView;
            ddlMain.DataValueField = myDT.Columns[0].ColumnName.ToString();
            ddlMain.DataTextField = myDT.Columns[1].ColumnName.ToString();
            ddlMain.DataBind();
        }

        /// <summary>
        /// bind dropdown list with default value for the dropdown list
        /// </summary>
        /// <param name="ddlMain">dropdown list control</param>
        /// <param name="paraSQL">sql to get the data source</param>
        /// <param name="paraDefaultValue">default value for  dropdown list</param>
        public void DropdownListBind(DropDownList ddlMain, string paraSQL, string paraDefaultValue)
        {
            DataTable myDT = ExecuteDataSet(paraSQL).Tables[0];
            ddlMain.DataSource = myDT.DefaultView;
            ddlMain.DataValueField = myDT.Columns[0].ColumnName.ToString();
            ddlMain.DataTextField = myDT.Columns[1].ColumnName.ToString();
            ddlMain.DataBind();

            for (int i = 0; i < ddlMain.Items.Count; i++ ) 
            {
                if (ddlMain.Items[i].Value == paraDefaultValue ) 
                {
                    ddlMain.Items[i].Selected = true ;
                    break;
                }
            }
            
        }
	}
}
