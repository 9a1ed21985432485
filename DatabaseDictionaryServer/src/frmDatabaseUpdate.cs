using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data.SqlClient;

namespace DatabaseDictionaryServer
{
	public class frmDatabaseUpdate : System.Windows.Forms.Form {
		private System.Windows.Forms.Button btnClose;
		private System.Windows.Forms.ListBox lbSQL;
		private System.Windows.Forms.Label lblMain;
		private System.Windows.Forms.ProgressBar pbMain;

		protected bool SystemBusy = false;
		protected bool isUpdated= false;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		public frmDatabaseUpdate() {
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}
		/// <summary>
		/// The busy flag and the close button state always change together.
		/// </summary>
		private void IsBusy(bool status) {
			if(status) {
				btnClose.Enabled = false;
				SystemBusy= true;
			} else {
				btnClose.Enabled = true;
				SystemBusy= false;
			}
		}

		private void btnClose_Click(object sender, System.EventArgs e) {
			// Without a successful update, the whole application thread is ended rather than only
			// this form being closed.
			if(!isUpdated) {
				Application.ExitThread();
			} else {
				Close();
			}
		}

		private void frmDatabaseUpdate_Load(object sender, System.EventArgs e) {
			SetupSQL();
		}

		#region SetupSql
		private void SetupSQL() {
			IsBusy(true);
			// The database name has to be set before CreateLocalConnectionString, because the
			// connection that follows uses the string it builds.
			Information.Database_DatabaseName= "master";
			Information.CreateLocalConnectionString();
			string databaseName= "DatabaseDictionary";
			SynoRix.Data.SqlClient.SqlDatabaseConnectionLocal databaseConnection= new SynoRix.Data.SqlClient.SqlDatabaseConnectionLocal();
			bool isOK= databaseConnection.WindowsOpen();
			if(!isOK) {
				lblMain.Text= "Connection failed!";
				databaseConnection.Close();
				databaseConnection.Dispose();
				IsBusy(false);
				return;
			}
			// The query returns a path only when DatabaseDictionary does not exist yet. It takes
			// master's file name and cuts its last 10 characters, so "C:\Data\master.mdf" becomes
			// "C:\Data\". If the database exists, the path is empty and creation is skipped.
			string sSQL= "Declare @FilePath varchar(1000) declare @DataFile varchar(1000) declare @DataLog varchar(1000) Declare @iCount int set @FilePath = '' set @iCount = 0 select @iCount = count(name) from sysdatabases where name='databasedictionary' if @iCount <=0 Begin " +
				"	select @FilePath = Left(fileName, len(fileName) - 10) from sysdatabases where name = 'master' End select @FilePath as FilePath";
			try {
				string sqlCreate= "";
				SqlDataReader defaultFilePath= databaseConnection.ExecuteReader(sSQL);
				string filePath="";
				while(defaultFilePath.Read()) {
					filePath= defaultFilePath["FilePath"].ToString();
				}
				defaultFilePath.Close();
				defaultFilePath.Dispose();
				if(filePath != "") {
					sqlCreate = " 	CREATE DATABASE [" + databaseName + "] ON  PRIMARY  " +
						"	( NAME = N'" + databaseName + "_Data', FILENAME = N'" + filePath + databaseName + "_Data.mdf" + "', SIZE = 3612KB , MAXSIZE = UNLIMITED, FILEGROWTH = 10%) " +
						"	 LOG ON  " +
						"	( NAME = N'" + databaseName + "_Log', FILENAME = N'" + filePath + databaseName + "_Log.ldf" + "' , SIZE = 3840KB , MAXSIZE = UNLIMITED, FILEGROWTH = 10%) " +
						"	 COLLATE Chinese_PRC_CI_AS";
					isOK= databaseConnection.ExecuteSQL(sqlCreate);
					if(!isOK) {
						lblMain.Text= "Database Create failed!";
						databaseConnection.Close();
						databaseConnection.Dispose();
						IsBusy(false);
						return;
					}
				}
			} catch {
				lblMain.Text= "Database Create failed!";
				databaseConnection.Close();
				databaseConnection.Dispose();
				IsBusy(false);
				return;
			}

			databaseConnection.Close();
			databaseConnection.Dispose();

			// The second connection targets the new database, so the script runs there and not in
			// master.
			Information.Database_DatabaseName= "DatabaseDictionary";
			Information.CreateLocalConnectionString();
			SynoRix.Data.SqlClient.SqlDatabaseConnectionLocal newDatabaseConnection= new SynoRix.Data.SqlClient.SqlDatabaseConnectionLocal();
			isOK= newDatabaseConnection.WindowsOpen();
			if(!isOK) {
				lblMain.Text= "Connection failed!";
				newDatabaseConnection.Close();
				newDatabaseConnection.Dispose();
				IsBusy(false);
				return;
			}

			bool succOK= true;
			string sql="";
			string sqlLine="";
			pbMain.Maximum= lbSQL.Items.Count;
			// The bar runs from 1 to the number of script lines, and each line advances it by one.
			pbMain.Minimum= 1;
			pbMain.Step= 1;
			pbMain.Value= 1;
			for(int i= 0; i < lbSQL.Items.Count; i++) {
				pbMain.Value= i+1;
				sqlLine= lbSQL.GetItemText(lbSQL.Items[i]);
				// Lines build up until a line reading "--spliter" (case and surrounding spaces
				// ignored), and then the collected batch runs as one command. Lines after the last
				// marker never run, so the script must end with one.
				if(sqlLine.Trim().ToLower()== "--spliter") {
					succOK= newDatabaseConnection.ExecuteSQL(sql.Trim());
					if(!succOK) break;
					sql= "";
				} else {
					// Lines are joined with a carriage return so that statements on separate lines
					// stay separate.
					sql +=  sqlLine + '\r';
				}
			}
			// This runs even after a batch has failed. succOK still records that failure.
			// Product_Version is the ClickOnce version when network-deployed, else the program's own.
			sql= "update Configuration set cVersion = '" + Information.Product_Version + "'";
			isOK= newDatabaseConnection.ExecuteSQL(sql);
			if (!isOK) {
				succOK= false;
			}
			if(succOK) {
				lblMain.Text= "Database update successfully";
				IsBusy(false);
				isUpdated= true;
			} else {
				lblMain.Text= "Database Create failed!";
				IsBusy(false);
			}
			newDatabaseConnection.Close();
			newDatabaseConnection.Dispose();
		}
		#endregion

		/// <summary>
		/// Closing is refused while the script runs, because the close button alone does not cover
		/// every way to close.
		/// </summary>
		private void frmDatabaseUpdate_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e) {
			if(SystemBusy) {
				MessageBox.Show("Program is busy.", "Update Program", MessageBoxButtons.OK);
				e.Cancel = true;
			}
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing ) {
			if( disposing ) {
				if(components != null) {
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmDatabaseUpdate));
			this.btnClose = new System.Windows.Forms.Button();
			this.lbSQL = new System.Windows.Forms.ListBox();
			this.lblMain = new System.Windows.Forms.Label();
			this.pbMain = new System.Windows.Forms.ProgressBar();
			base.SuspendLayout();
			this.btnClose.Location = new System.Drawing.Point(158, 76);
			this.btnClose.Name = "btnClose";
			this.btnClose.Size = new System.Drawing.Size(86, 31);
			this.btnClose.TabIndex = 2;
			this.btnClose.Text = "Close(&C)";
			this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
			this.lbSQL.FormattingEnabled = true;
			this.lbSQL.ItemHeight = 12;
			object[] scriptLines = new object[379];
			scriptLines[0] = "USE [DatabaseDictionary]";
			scriptLines[1] = "--spliter";
			scriptLines[2] = "SET ANSI_NULLS ON";
			scriptLines[3] = "SET QUOTED_IDENTIFIER ON";
			scriptLines[4] = "IF NOT EXISTS (SELECT * FROM dbo.sysobjects WHERE id = OBJECT_ID(N'[dbo].[Project_List]') AND OBJECTPROPERTY(id, N'IsUserTable') = 1)";
			scriptLines[5] = "BEGIN";
			scriptLines[6] = "CREATE TABLE [dbo].[Project_List](";
			scriptLines[7] = "	[iSysCode] [int] IDENTITY(1,1) NOT NULL,";
			scriptLines[8] = "	[cProjectName] [varchar](50) COLLATE Chinese_PRC_CI_AS NOT NULL,";
			scriptLines[9] = "	[cServer] [varchar](50) COLLATE Chinese_PRC_CI_AS NOT NULL,";
			scriptLines[10] = "	[cUsername] [varchar](50) COLLATE Chinese_PRC_CI_AS NOT NULL,";
			scriptLines[11] = "	[cPassword] [varchar](50) COLLATE Chinese_PRC_CI_AS NULL,";
			scriptLines[12] = "	[cDefaultDatabase] [varchar](50) COLLATE Chinese_PRC_CI_AS NOT NULL,";
			scriptLines[13] = "	[bIsDefault] [bit] NOT NULL,";
			scriptLines[14] = " CONSTRAINT [PK_Project_List] PRIMARY KEY CLUSTERED ";
			scriptLines[15] = "(";
			scriptLines[0x10] = "	[iSysCode] ASC";
			scriptLines[0x11] = ") ON [PRIMARY]";
			scriptLines[0x12] = ") ON [PRIMARY]";
			scriptLines[0x13] = "END";
			scriptLines[20] = "--spliter";
			scriptLines[0x15] = "SET ANSI_NULLS ON";
			scriptLines[0x16] = "SET QUOTED_IDENTIFIER ON";
			scriptLines[0x17] = "IF NOT EXISTS (SELECT * FROM dbo.sysobjects WHERE id = OBJECT_ID(N'[dbo].[Person_Project_Relationship]') AND OBJECTPROPERTY(id, N'IsUserTable') = 1)";
			scriptLines[0x18] = "BEGIN";
			scriptLines[0x19] = "CREATE TABLE [dbo].[Person_Project_Relationship](";
			scriptLines[0x1a] = "	[iSysCode] [int] IDENTITY(1,1) NOT NULL,";
			scriptLines[0x1b] = "	[iPersonCode] [int] NOT NULL,";
			scriptLines[0x1c] = "	[iProjectCode] [int] NOT NULL,";
			scriptLines[0x1d] = "	[bIsDefault] [bit] NOT NULL CONSTRAINT [DF_Person_Project_Relationship_bIsDefault]  DEFAULT (0),";
			scriptLines[30] = "	[cKind] [varchar](255) COLLATE Chinese_PRC_CI_AS NULL,";
			scriptLines[0x1f] = "	[cAddress] [varchar](255) COLLATE Chinese_PRC_CI_AS NULL,";
			scriptLines[0x20] = "	[bRead] [bit] NULL CONSTRAINT [DF_Person_Project_Relationship_bRead]  DEFAULT (1),";
			scriptLines[0x21] = "	[bWrite] [bit] NULL CONSTRAINT [DF_Person_Project_Relationship_bWrite]  DEFAULT (0),";
			scriptLines[0x22] = "	[bExport] [bit] NULL CONSTRAINT [DF_Person_Project_Relationship_bExport]  DEFAULT (0),";
			scriptLines[0x23] = " CONSTRAINT [PK_Person_Project_Relationship] PRIMARY KEY CLUSTERED ";
			scriptLines[0x24] = "(";
			scriptLines[0x25] = "	[iSysCode] ASC";
			scriptLines[0x26] = ") ON [PRIMARY]";
			scriptLines[0x27] = ") ON [PRIMARY]";
			scriptLines[40] = "END";
			scriptLines[0x29] = "--spliter";
			scriptLines[0x2a] = "SET ANSI_NULLS ON";
			scriptLines[0x2b] = "SET QUOTED_IDENTIFIER ON";
			scriptLines[0x2c] = "IF NOT EXISTS (SELECT * FROM dbo.sysobjects WHERE id = OBJECT_ID(N'[dbo].[Person_List]') AND OBJECTPROPERTY(id, N'IsUserTable') = 1)";
			scriptLines[0x2d] = "BEGIN";
			scriptLines[0x2e] = "CREATE TABLE [dbo].[Person_List](";
			scriptLines[0x2f] = "	[iSysCode] [int] IDENTITY(1,1) NOT NULL,";
			scriptLines[0x30] = "	[cName] [varchar](100) COLLATE Chinese_PRC_CI_AS NOT NULL,";
			scriptLines[0x31] = "	[cPassword] [varchar](100) COLLATE Chinese_PRC_CI_AS NOT NULL,";
			scriptLines[50] = "	[bStatus] [bit] NOT NULL CONSTRAINT [DF_Person_List_iStatus]  DEFAULT (0),";
			scriptLines[0x33] = "	[iRoleCode] [int] NOT NULL CONSTRAINT [DF_Person_List_iRoleCode]  DEFAULT (1001),";
			scriptLines[0x34] = "	[dEndDate] [smalldatetime] NULL,";
			scriptLines[0x35] = " CONSTRAINT [PK_Person_List] PRIMARY KEY CLUSTERED ";
			scriptLines[0x36] = "(";
			scriptLines[0x37] = "	[iSysCode] ASC";
			scriptLines[0x38] = ") ON [PRIMARY]";
			scriptLines[0x39] = ") ON [PRIMARY]";
			scriptLines[0x3a] = "END";
			scriptLines[0x3b] = "--spliter";
			scriptLines[60] = "SET ANSI_NULLS ON";
			scriptLines[0x3d] = "SET QUOTED_IDENTIFIER ON";
			scriptLines[0x3e] = "IF NOT EXISTS (SELECT * FROM dbo.sysobjects WHERE id = OBJECT_ID(N'[dbo].[Question_List]') AND OBJECTPROPERTY(id, N'IsUserTable') = 1)";
			scriptLines[0x3f] = "BEGIN";
			scriptLines[0x40] = "CREATE TABLE [dbo].[Question_List](";
			scriptLines[0x41] = "	[id] [int] IDENTITY(1,1) NOT NULL,";
			scriptLines[0x42] = "	[cQuestion] [varchar](255) COLLATE Chinese_PRC_CI_AS NOT NULL,";
			scriptLines[0x43] = "	[cAnswer] [varchar](8000) COLLATE Chinese_PRC_CI_AS NULL,";
			scriptLines[0x44] = "	[cPutForwardPerson] [varchar](50) COLLATE Chinese_PRC_CI_AS NOT NULL,";
			scriptLines[0x45] = "	[bIsDone] [bit] NOT NULL CONSTRAINT [DF_Question_List_bIsDone]  DEFAULT (0),";
			scriptLines[70] = "	[dDate] [smalldatetime] NULL,";
			scriptLines[0x47] = "	[iProjectCode] [varchar](50) COLLATE Chinese_PRC_CI_AS NOT NULL,";
			scriptLines[0x48] = "	[iPersonCode] [varchar](50) COLLATE Chinese_PRC_CI_AS NULL";
			scriptLines[0x49] = ") ON [PRIMARY]";
			scriptLines[0x4a] = "END";
			scriptLines[0x4b] = "--spliter";
			scriptLines[0x4c] = "SET ANSI_NULLS ON";
			scriptLines[0x4d] = "SET QUOTED_IDENTIFIER ON";
			scriptLines[0x4e] = "IF NOT EXISTS (SELECT * FROM dbo.sysobjects WHERE id = OBJECT_ID(N'[dbo].[Generator_Option]') AND OBJECTPROPERTY(id, N'IsUserTable') = 1)";
			scriptLines[0x4f] = "BEGIN";
			scriptLines[80] = "CREATE TABLE [dbo].[Generator_Option](";
			scriptLines[0x51] = "	[cCSharpClass] [varchar](255) COLLATE Chinese_PRC_CI_AS NOT NULL,";
			scriptLines[0x52] = "	[cDatabaseTableInsert] [varchar](255) COLLATE Chinese_PRC_CI_AS NOT NULL,";
			scriptLines[0x53] = "	[cDatabaseTableUpdate] [varchar](255) COLLATE Chinese_PRC_CI_AS NOT NULL,";
			scriptLines[0x54] = "	[cDatabaseTableDelete] [varchar](255) COLLATE Chinese_PRC_CI_AS NOT NULL,";
			scriptLines[0x55] = "	[cDatabaseTableList] [varchar](255) COLLATE Chinese_PRC_CI_AS NOT NULL,";
			scriptLines[0x56] = "	[cConnection] [varchar](255) COLLATE Chinese_PRC_CI_AS NULL,";
			scriptLines[0x57] = "	[cNameSpace] [varchar](255) COLLATE Chinese_PRC_CI_AS NULL";
			scriptLines[0x58] = ") ON [PRIMARY]";
			scriptLines[0x59] = "END";
			scriptLines[90] = "--spliter";
			scriptLines[0x5b] = "SET ANSI_NULLS ON";
			scriptLines[0x5c] = "SET QUOTED_IDENTIFIER ON";
			scriptLines[0x5d] = "IF NOT EXISTS (SELECT * FROM dbo.sysobjects WHERE id = OBJECT_ID(N'[dbo].[Backup_List]') AND OBJECTPROPERTY(id, N'IsUserTable') = 1)";
			scriptLines[0x5e] = "BEGIN";
			scriptLines[0x5f] = "	CREATE TABLE [dbo].[Backup_List]([iSysCode] [int] IDENTITY(1,1) NOT NULL, [cBackupPath] [varchar](1000) COLLATE Chinese_PRC_CI_AS NOT NULL) ON [PRIMARY]";
			scriptLines[0x60] = "END";
			scriptLines[0x61] = "--spliter";
			scriptLines[0x62] = "SET ANSI_NULLS ON";
			scriptLines[0x63] = "SET QUOTED_IDENTIFIER ON";
			scriptLines[100] = "IF NOT EXISTS (SELECT * FROM dbo.sysobjects WHERE id = OBJECT_ID(N'[dbo].[Project_Table_List]') AND OBJECTPROPERTY(id, N'IsUserTable') = 1)";
			scriptLines[0x65] = "BEGIN";
			scriptLines[0x66] = "CREATE TABLE [dbo].[Project_Table_List](";
			scriptLines[0x67] = "	[iSysCode] [int] IDENTITY(1,1) NOT NULL,";
			scriptLines[0x68] = "	[cName] [varchar](255) COLLATE Chinese_PRC_CI_AS NOT NULL,";
			scriptLines[0x69] = "	[cCaption] [varchar](255) COLLATE Chinese_PRC_CI_AS NULL,";
			scriptLines[0x6a] = "	[iProjectID] [int] NOT NULL,";
			scriptLines[0x6b] = "	[cMemo] [text] COLLATE Chinese_PRC_CI_AS NULL,";
			scriptLines[0x6c] = "	[cCollation] [varchar](100) COLLATE Chinese_PRC_CI_AS NULL,";
			scriptLines[0x6d] = "	[cType] [varchar](50) COLLATE Chinese_PRC_CI_AS NULL,";
			scriptLines[110] = "	[cScript] [text] COLLATE Chinese_PRC_CI_AS NULL,";
			scriptLines[0x6f] = " CONSTRAINT [PK_Project_Table_List] PRIMARY KEY CLUSTERED ";
			scriptLines[0x70] = "(";
			scriptLines[0x71] = "	[iSysCode] ASC";
			scriptLines[0x72] = ") ON [PRIMARY]";
			scriptLines[0x73] = ") ON [PRIMARY] TEXTIMAGE_ON [PRIMARY]";
			scriptLines[0x74] = "END";
			scriptLines[0x75] = "--spliter";
			scriptLines[0x76] = "SET ANSI_NULLS ON";
			scriptLines[0x77] = "SET QUOTED_IDENTIFIER ON";
			scriptLines[120] = "IF NOT EXISTS (SELECT * FROM dbo.sysobjects WHERE id = OBJECT_ID(N'[dbo].[Archive_List]') AND OBJECTPROPERTY(id, N'IsUserTable') = 1)";
			scriptLines[0x79] = "BEGIN";
			scriptLines[0x7a] = "CREATE TABLE [dbo].[Archive_List](";
			scriptLines[0x7b] = "	[iSysCode] [bigint] IDENTITY(1,1) NOT NULL,";
			scriptLines[0x7c] = "	[cTitle] [varchar](255) COLLATE Chinese_PRC_CI_AS NOT NULL,";
			scriptLines[0x7d] = "	[cContent] [text] COLLATE Chinese_PRC_CI_AS NOT NULL,";
			scriptLines[0x7e] = "	[dDate] [smalldatetime] NOT NULL CONSTRAINT [DF_Archive_List_dDate]  DEFAULT (convert(char(10),getdate(),120)),";
			scriptLines[0x7f] = "	[iTableID] [bigint] NULL,";
			scriptLines[0x80] = "	[iProjectID] [bigint] NULL";
			scriptLines[0x81] = ") ON [PRIMARY] TEXTIMAGE_ON [PRIMARY]";
			scriptLines[130] = "END";
			scriptLines[0x83] = "--spliter";
			scriptLines[0x84] = "SET ANSI_NULLS ON";
			scriptLines[0x85] = "SET QUOTED_IDENTIFIER ON";
			scriptLines[0x86] = "IF NOT EXISTS (SELECT * FROM dbo.sysobjects WHERE id = OBJECT_ID(N'[dbo].[Project_Table_Field_List]') AND OBJECTPROPERTY(id, N'IsUserTable') = 1)";
			scriptLines[0x87] = "BEGIN";
			scriptLines[0x88] = "CREATE TABLE [dbo].[Project_Table_Field_List](";
			scriptLines[0x89] = "	[iSysCode] [bigint] IDENTITY(1,1) NOT NULL,";
			scriptLines[0x8a] = "	[cName] [varchar](255) COLLATE Chinese_PRC_CI_AS NOT NULL,";
			scriptLines[0x8b] = "	[cCaption] [varchar](50) COLLATE Chinese_PRC_CI_AS NOT NULL,";
			scriptLines[0x8c] = "	[cType] [varchar](50) COLLATE Chinese_PRC_CI_AS NOT NULL,";
			scriptLines[0x8d] = "	[iLength] [int] NULL,";
			scriptLines[0x8e] = "	[iPrecision] [int] NULL,";
			scriptLines[0x8f] = "	[iScale] [int] NULL,";
			scriptLines[0x90] = "	[bConstraint] [bit] NOT NULL,";
			scriptLines[0x91] = "	[bAllowEmpty] [bit] NOT NULL,";
			scriptLines[0x92] = "	[cMemo] [varchar](1000) COLLATE Chinese_PRC_CI_AS NULL,";
			scriptLines[0x93] = "	[iOrder] [int] NOT NULL,";
			scriptLines[0x94] = "	[iTableID] [int] NOT NULL,";
			scriptLines[0x95] = "	[cCollation] [varchar](100) COLLATE Chinese_PRC_CI_AS NULL,";
			scriptLines[150] = "	[cDefaultValue] [varchar](1000) COLLATE Chinese_PRC_CI_AS NULL,";
			scriptLines[0x97] = "	[iIdentityIncrement] [varchar](50) COLLATE Chinese_PRC_CI_AS NULL,";
			scriptLines[0x98] = "	[iIdentitySeed] [varchar](50) COLLATE Chinese_PRC_CI_AS NULL,";
			scriptLines[0x99] = "	[cIdentityIncrement] [varchar](50) COLLATE Chinese_PRC_CI_AS NULL,";
			scriptLines[0x9a] = "	[cIdentitySeed] [varchar](50) COLLATE Chinese_PRC_CI_AS NULL";
			scriptLines[0x9b] = ") ON [PRIMARY]";
			scriptLines[0x9c] = "END";
			scriptLines[0x9d] = "--spliter";
			scriptLines[0x9e] = "SET ANSI_NULLS ON";
			scriptLines[0x9f] = "SET QUOTED_IDENTIFIER ON";
			scriptLines[160] = "IF NOT EXISTS (SELECT * FROM dbo.sysobjects WHERE id = OBJECT_ID(N'[dbo].[Manager_List]') AND OBJECTPROPERTY(id, N'IsUserTable') = 1)";
			scriptLines[0xa1] = "BEGIN";
			scriptLines[0xa2] = "CREATE TABLE [dbo].[Manager_List](";
			scriptLines[0xa3] = "	[iSysCode] [int] IDENTITY(1,1) NOT NULL,";
			scriptLines[0xa4] = "	[cName] [varchar](50) COLLATE Chinese_PRC_CI_AS NOT NULL,";
			scriptLines[0xa5] = "	[cPassword] [varchar](50) COLLATE Chinese_PRC_CI_AS NOT NULL,";
			scriptLines[0xa6] = "	[bUsed] [bit] NOT NULL CONSTRAINT [DF_Manager_List_bUsed]  DEFAULT (1)";
			scriptLines[0xa7] = ") ON [PRIMARY]";
			scriptLines[0xa8] = "END";
			scriptLines[0xa9] = "--spliter";
			scriptLines[170] = "SET ANSI_NULLS ON";
			scriptLines[0xab] = "SET QUOTED_IDENTIFIER ON";
			scriptLines[0xac] = "IF not EXISTS (SELECT * FROM dbo.sysobjects WHERE id = OBJECT_ID(N'[dbo].[Configuration]') AND OBJECTPROPERTY(id, N'IsUserTable') = 1)";
			scriptLines[0xad] = "begin";
			scriptLines[0xae] = "CREATE TABLE [dbo].[Configuration](";
			scriptLines[0xaf] = "	[cVersion] [varchar](10) COLLATE Chinese_PRC_CI_AS NOT NULL,";
			scriptLines[0xb0] = "	[cName][varchar](10) COLLATE Chinese_PRC_CI_AS NOT NULL,";
			scriptLines[0xb1] = ") ON [PRIMARY]";
			scriptLines[0xb2] = "end";
			scriptLines[0xb3] = "--spliter";
			scriptLines[180] = "SET ANSI_NULLS ON";
			scriptLines[0xb5] = "SET QUOTED_IDENTIFIER ON";
			scriptLines[0xb6] = "IF not EXISTS (SELECT * FROM dbo.Configuration where cName='Server')";
			scriptLines[0xb7] = "begin";
			scriptLines[0xb8] = "insert into Configuration(cVersion, cName) values('2.1.6.0', 'Server')";
			scriptLines[0xb9] = "end";
			scriptLines[0xba] = "--spliter";
			scriptLines[0xbb] = "SET ANSI_NULLS ON";
			scriptLines[0xbc] = "SET QUOTED_IDENTIFIER ON";
			scriptLines[0xbd] = "IF not EXISTS (SELECT * FROM dbo.sysobjects WHERE id = OBJECT_ID(N'[dbo].[RegisterSN]') AND OBJECTPROPERTY(id, N'IsUserTable') = 1)";
			scriptLines[190] = "begin";
			scriptLines[0xbf] = "CREATE TABLE [dbo].[RegisterSN](";
			scriptLines[0xc0] = "	[cName] [varchar](100) COLLATE Chinese_PRC_CI_AS NOT NULL,";
			scriptLines[0xc1] = "	[cSN] [varchar](100) COLLATE Chinese_PRC_CI_AS NOT NULL";
			scriptLines[0xc2] = ") ON [PRIMARY]";
			scriptLines[0xc3] = "end";
			scriptLines[0xc4] = "--spliter";
			scriptLines[0xc5] = "select * from RegisterSN";
			scriptLines[0xc6] = "--spliter";
			scriptLines[0xc7] = "if not Exists(select * from syscolumns where id=(select id from sysobjects where name='Project_list')";
			scriptLines[200] = "and name='cMemo')";
			scriptLines[0xc9] = "Begin";
			scriptLines[0xca] = "	alter table Project_list add cMemo text null";
			scriptLines[0xcb] = "end";
			scriptLines[0xcc] = "--spliter";
			scriptLines[0xcd] = "if not Exists(select * from syscolumns where id=(select id from sysobjects where name='Person_list')";
			scriptLines[0xce] = "and name='cAccount')";
			scriptLines[0xcf] = "Begin";
			scriptLines[0xd0] = "	alter table Person_List add cAccount varchar(50) null";
			scriptLines[0xd1] = "end";
			scriptLines[210] = "--spliter";
			scriptLines[0xd3] = "if Exists(select * from syscolumns where id=(select id from sysobjects where name='Project_Table_Field_List')";
			scriptLines[0xd4] = "and name='cControlType')";
			scriptLines[0xd5] = "Begin";
			scriptLines[0xd6] = "	alter table Project_Table_Field_List drop column cControlType";
			scriptLines[0xd7] = "end";
			scriptLines[0xd8] = "--spliter";
			scriptLines[0xd9] = "update Person_List set cAccount=cName where (cAccount is Null or cAccount = '')";
			scriptLines[0xda] = "--spliter";
			scriptLines[0xdb] = "if not Exists(select * from Manager_list where cName='system') Begin";
			scriptLines[220] = "	insert into Manager_List(cName, cPassWord, bUsed)";
			scriptLines[0xdd] = "	values('System', '1409D0078C9A94F1', 1)";
			scriptLines[0xde] = "end";
			scriptLines[0xdf] = "--spliter";
			scriptLines[0xe0] = "if not Exists(select * from syscolumns where id=(select id from sysobjects where name='Project_list')";
			scriptLines[0xe1] = "and name='cCompatibilityLevel')";
			scriptLines[0xe2] = "Begin";
			scriptLines[0xe3] = "	alter table Project_list add cCompatibilityLevel varchar(50) null";
			scriptLines[0xe4] = "end";
			scriptLines[0xe5] = "--spliter";
			scriptLines[230] = "if not Exists(select * from syscolumns where id=(select id from sysobjects where name='Project_Table_List')";
			scriptLines[0xe7] = "and name='cOwner')";
			scriptLines[0xe8] = "Begin";
			scriptLines[0xe9] = "	alter table Project_Table_list add cOwner varchar(50) null";
			scriptLines[0xea] = "end";
			scriptLines[0xeb] = "--spliter";
			scriptLines[0xec] = "if not Exists(select * from syscolumns where id=(select id from sysobjects where name='Generator_Option')";
			scriptLines[0xed] = "and name='iPersonCode')";
			scriptLines[0xee] = "Begin";
			scriptLines[0xef] = "	alter table Generator_Option add iPersonCode int null";
			scriptLines[240] = "end";
			scriptLines[0xf1] = "--spliter";
			scriptLines[0xf2] = "	insert into Generator_Option(";
			scriptLines[0xf3] = "		cCSharpClass, cDatabaseTableInsert, cDatabaseTableUpdate, cDatabaseTableDelete,";
			scriptLines[0xf4] = "		cDatabaseTableList, cConnection, cNameSpace, iPersonCode";
			scriptLines[0xf5] = "	)";
			scriptLines[0xf6] = "	select '@TableName', 'p_@TableName_Insert', 'p_@TableName_Update', 'p_@TableName_Delete',";
			scriptLines[0xf7] = "		'p_@TableName_List','ConnectionString','SynoRix',iSysCode";
			scriptLines[0xf8] = "	from Person_List where isyscode not in(";
			scriptLines[0xf9] = "		select iPersonCode from Generator_Option where iPersonCode is not null";
			scriptLines[250] = "		)";
			scriptLines[0xfb] = "--spliter";
			scriptLines[0xfc] = "if not Exists(select * from syscolumns where id=(select id from sysobjects where name='Generator_Option')";
			scriptLines[0xfd] = "and name='bName')";
			scriptLines[0xfe] = "Begin";
			scriptLines[0xff] = "	Alter Table Generator_Option ADD [bName] [bit] NULL default(1)";
			scriptLines[0x100] = "	Alter Table Generator_Option ADD [bCaption] [bit] NULL default(1)";
			scriptLines[0x101] = "	Alter Table Generator_Option ADD [bType] [bit] NULL default(1)";
			scriptLines[0x102] = "	Alter Table Generator_Option ADD [bLength] [bit] NULL default(1)";
			scriptLines[0x103] = "	Alter Table Generator_Option ADD [bPrecision] [bit] NULL default(1)";
			scriptLines[260] = "	Alter Table Generator_Option ADD [bScale] [bit] NULL default(1)";
			scriptLines[0x105] = "	Alter Table Generator_Option ADD [bConstraint] [bit] NULL default(1)";
			scriptLines[0x106] = "	Alter Table Generator_Option ADD [bAllowEmpty] [bit] NULL default(1)";
			scriptLines[0x107] = "	Alter Table Generator_Option ADD [bMemo] [bit] NULL default(1)";
			scriptLines[0x108] = "	Alter Table Generator_Option ADD [bOrder] [bit] NULL default(1)";
			scriptLines[0x109] = "	Alter Table Generator_Option ADD [bCollation] [bit] NULL default(1)";
			scriptLines[0x10a] = "	Alter Table Generator_Option ADD [bDefaultValue] [bit] NULL default(1)";
			scriptLines[0x10b] = "	Alter Table Generator_Option ADD [bIdentityIncrement] [bit] NULL default(1)";
			scriptLines[0x10c] = "	Alter Table Generator_Option ADD [bIdentitySeed] [bit] NULL default(1)";
			scriptLines[0x10d] = "end";
			scriptLines[270] = "--spliter";
			scriptLines[0x10f] = "if not Exists(select * from syscolumns where id=(select id from sysobjects where name='Generator_Option')";
			scriptLines[0x110] = "and name='bControlType')";
			scriptLines[0x111] = "Begin";
			scriptLines[0x112] = "	Alter Table Generator_Option ADD [bControlType] [bit] NULL default(1)";
			scriptLines[0x113] = "end";
			scriptLines[0x114] = "--spliter";
			scriptLines[0x115] = "if not Exists(select * from syscolumns where id=(select id from sysobjects where name='Generator_Option')";
			scriptLines[0x116] = "and name='iProjectCode')";
			scriptLines[0x117] = "Begin";
			scriptLines[0x118] = "	Alter Table Generator_Option ADD [iProjectCode] [int] NULL default(0)";
			scriptLines[0x119] = "end";
			scriptLines[0x11a] = "--spliter";
			scriptLines[0x11b] = "update a set a.iProjectCode = b.iProjectCode from Generator_Option a, Person_Project_Relationship b";
			scriptLines[0x11c] = "where a.iPersonCode = b.iPersonCode";
			scriptLines[0x11d] = "--spliter";
			scriptLines[0x11e] = "if not Exists(select * from syscolumns where id=(select id from sysobjects where name='Project_List')";
			scriptLines[0x11f] = "and name='cDatabaseType')";
			scriptLines[0x120] = "Begin";
			scriptLines[0x121] = "	alter table Project_List add cDatabaseType varchar(50) default('Sql Server')";
			scriptLines[0x122] = "end";
			scriptLines[0x123] = "--spliter";
			scriptLines[0x124] = "update Project_List set cDatabaseType = 'Sql Server' where cDatabaseType is null";
			scriptLines[0x125] = "--spliter";
			scriptLines[0x126] = "update Generator_Option set bName=1, bCaption=1, bType=1, bLength=1,bPrecision=1,bScale=1, bConstraint=1,";
			scriptLines[0x127] = "		bAllowEmpty=1, bMemo=1,bOrder=1,bCollation=1,bDefaultValue=1,bIdentityIncrement=1,bIdentitySeed=1";
			scriptLines[0x128] = "where bName is null";
			scriptLines[0x129] = "--spliter";
			scriptLines[0x12a] = "update Project_Table_list set cOwner='dbo' where cOwner is null or cOwner=''";
			scriptLines[0x12b] = "--spliter";
			scriptLines[300] = "update Generator_Option set bControlType = 0 where bControlType is null";
			scriptLines[0x12d] = "--spliter";
			scriptLines[0x12e] = "IF EXISTS (SELECT * FROM dbo.sysobjects WHERE id = OBJECT_ID(N'[dbo].[Archive_LiftOfAll]') AND OBJECTPROPERTY(id, N'IsView') = 1)";
			scriptLines[0x12f] = "begin";
			scriptLines[0x130] = "	drop view [Archive_LiftOfAll]";
			scriptLines[0x131] = "end";
			scriptLines[0x132] = "--spliter";
			scriptLines[0x133] = "SET ANSI_NULLS ON";
			scriptLines[0x134] = "SET QUOTED_IDENTIFIER ON";
			scriptLines[0x135] = "IF NOT EXISTS (SELECT * FROM dbo.sysobjects WHERE id = OBJECT_ID(N'[dbo].[Archive_LiftOfAll]') AND OBJECTPROPERTY(id, N'IsView') = 1)";
			scriptLines[310] = "EXEC dbo.sp_executesql @statement = N'CREATE View [dbo].[Archive_LiftOfAll]";
			scriptLines[0x137] = "As";
			scriptLines[0x138] = "	select a.iSysCode, a.cTitle,  a.cContent";
			scriptLines[0x139] = "		, convert(char(10), a.dDate ,120) as dDate";
			scriptLines[0x13a] = "		, IsNull(convert(varchar(50), a.iTableID),  '''') as TableID";
			scriptLines[0x13b] = "		, IsNull(a.iProjectID,d.iSysCode) as iProjectID";
			scriptLines[0x13c] = "		, IsNull(c.cProjectName, d.cProjectName) as cProjectName";
			scriptLines[0x13d] = "		, IsNull(b.cName, '''') as cName, IsNull(b.cCaption, '''') as cCaption";
			scriptLines[0x13e] = "		, IsNull(b.cType, '''') as cType";
			scriptLines[0x13f] = "	from Archive_List a";
			scriptLines[320] = "	left join Project_Table_List b on a.iTableID=b.iSysCode";
			scriptLines[0x141] = "	left join Project_List c on a.iProjectID=c.iSysCode";
			scriptLines[0x142] = "	left join Project_List d on b.iProjectID=d.iSysCode' ";
			scriptLines[0x143] = "--spliter";
			scriptLines[0x144] = "SET ANSI_NULLS ON";
			scriptLines[0x145] = "SET QUOTED_IDENTIFIER ON";
			scriptLines[0x146] = "IF EXISTS (SELECT * FROM dbo.sysobjects WHERE id = OBJECT_ID(N'[dbo].[PersonProject_List]') AND OBJECTPROPERTY(id, N'IsView') = 1)";
			scriptLines[0x147] = "begin";
			scriptLines[0x148] = "	drop view [PersonProject_List]";
			scriptLines[0x149] = "end";
			scriptLines[330] = "--spliter";
			scriptLines[0x14b] = "SET ANSI_NULLS ON";
			scriptLines[0x14c] = "SET QUOTED_IDENTIFIER ON";
			scriptLines[0x14d] = "IF NOT EXISTS (SELECT * FROM dbo.sysobjects WHERE id = OBJECT_ID(N'[dbo].[PersonProject_List]') AND OBJECTPROPERTY(id, N'IsView') = 1)";
			scriptLines[0x14e] = "EXEC dbo.sp_executesql @statement = N'CREATE view [dbo].[PersonProject_List]";
			scriptLines[0x14f] = "as";
			scriptLines[0x150] = "	select b.iSysCode, a.cProjectName, a.cServer, a.cUserName, a.cPassword, a.cDefaultDatabase,b.bIsDefault,";
			scriptLines[0x151] = "		a.cMemo, IsNull(a.cCompatibilityLevel,''8'') as cCompatibilityLevel, b.cKind, b.cAddress, b.iPersonCode, b.iProjectCode, bRead, bWrite, bExport, a.cDatabaseType";
			scriptLines[0x152] = "	from Project_List a, Person_Project_Relationship b";
			scriptLines[0x153] = "	where a.iSysCode=b.iProjectCode' ";
			scriptLines[340] = "--spliter";
			scriptLines[0x155] = "SET ANSI_NULLS ON";
			scriptLines[0x156] = "SET QUOTED_IDENTIFIER ON";
			scriptLines[0x157] = "IF EXISTS (SELECT * FROM dbo.sysobjects WHERE id = OBJECT_ID(N'[dbo].[BackUpDatabase]') AND OBJECTPROPERTY(id,N'IsProcedure') = 1)";
			scriptLines[0x158] = "BEGIN";
			scriptLines[0x159] = "	drop procedure [BackUpDatabase]";
			scriptLines[0x15a] = "end";
			scriptLines[0x15b] = "--spliter";
			scriptLines[0x15c] = "SET ANSI_NULLS ON";
			scriptLines[0x15d] = "SET QUOTED_IDENTIFIER ON";
			scriptLines[350] = "IF NOT EXISTS (SELECT * FROM dbo.sysobjects WHERE id = OBJECT_ID(N'[dbo].[BackUpDatabase]') AND OBJECTPROPERTY(id,N'IsProcedure') = 1)";
			scriptLines[0x15f] = "BEGIN";
			scriptLines[0x160] = "EXEC dbo.sp_executesql @statement = N'/*";
			scriptLines[0x161] = "	BackUpDatabase ''c:'',''2005_09_20''";
			scriptLines[0x162] = "	select * from Backup_list";
			scriptLines[0x163] = "*/";
			scriptLines[0x164] = "CREATE Procedure [dbo].[BackUpDatabase]";
			scriptLines[0x165] = "(";
			scriptLines[0x166] = "	@AppPath varchar(255),";
			scriptLines[0x167] = "	@appDate varchar(10)";
			scriptLines[360] = ")";
			scriptLines[0x169] = "AS";
			scriptLines[0x16a] = "	declare @tempName varchar(100)";
			scriptLines[0x16b] = "	Declare @iCount int";
			scriptLines[0x16c] = "	set @tempName=@AppPath + ''\\DatabaseDictionary'' + @appDate + ''.Bak''";
			scriptLines[0x16d] = "	set @iCount = 0";
			scriptLines[0x16e] = "";
			scriptLines[0x16f] = "	BACKUP DATABASE DatabaseDictionary";
			scriptLines[0x170] = "		TO DISK = @tempName WITH FORMAT,";
			scriptLines[0x171] = "		NAME = ''Full Backup of DatabaseDictionary''";
			scriptLines[370] = "";
			scriptLines[0x173] = "	select @iCount=count(*) from Backup_List where cBackupPath=@tempName";
			scriptLines[0x174] = "";
			scriptLines[0x175] = "	if @iCount = 0 begin";
			scriptLines[0x176] = "		Insert into Backup_List(cBackupPath)";
			scriptLines[0x177] = "		Values(@tempName)";
			scriptLines[0x178] = "	end' ";
			scriptLines[0x179] = "END";
			scriptLines[0x17a] = "--spliter";
			this.lbSQL.Items.AddRange(scriptLines);
			this.lbSQL.Location = new System.Drawing.Point(295, 76);
			this.lbSQL.Name = "lbSQL";
			this.lbSQL.Size = new System.Drawing.Size(0x54, 0x1c);
			this.lbSQL.TabIndex = 3;
			this.lbSQL.Visible = false;
			this.lblMain.Location = new System.Drawing.Point(13, 13);
			this.lblMain.Name = "lblMain";
			this.lblMain.Size = new System.Drawing.Size(0x179, 0x18);
			this.lblMain.TabIndex = 4;
			this.lblMain.Text = "Updating ...";
			this.pbMain.Location = new System.Drawing.Point(12, 40);
			this.pbMain.Name = "pbMain";
			this.pbMain.Size = new System.Drawing.Size(0x17a, 15);
			this.pbMain.Step = 1;
			this.pbMain.TabIndex = 5;
			this.pbMain.Value = 1;
			base.AutoScaleDimensions = new System.Drawing.SizeF(6f, 12f);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			base.ClientSize = new System.Drawing.Size(0x193, 0x85);
			this.ControlBox = false;
			base.Controls.Add(this.pbMain);
			base.Controls.Add(this.lblMain);
			base.Controls.Add(this.lbSQL);
			base.Controls.Add(this.btnClose);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.Icon = (System.Drawing.Icon) resources.GetObject("$this.Icon");
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "frmDatabaseUpdate";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Database Updating";
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmDatabaseUpdate_FormClosing);
			base.Load += new System.EventHandler(this.frmDatabaseUpdate_Load);
			base.ResumeLayout(false);
		}
		#endregion
	}
}
