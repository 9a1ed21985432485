/*
 * Creates the DatabaseDictionary database on the local SQL Server when it is missing, then runs a
 * schema script held as hidden list box items and stamps the product version into the
 * Configuration table. The Load event starts SetupSQL. IsBusy locks the Close button and makes
 * FormClosing refuse to close while work runs. The shared Information connection settings are
 * switched from master to DatabaseDictionary between the two connections, so that order must hold.
 * isUpdated decides whether Close only shuts this form or ends the thread.
 */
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

		/// <summary>
		/// Read by FormClosing to cancel any close while SetupSQL is running.
		/// </summary>
		protected bool SystemBusy = false;
		/// <summary>
		/// Set only when every batch and the version update succeeded.
		/// </summary>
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
			if(!isUpdated) {
				// Without a successful update, the thread's message loop is ended instead of only
				// this form being closed.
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
			// The target database may not exist yet, so the first connection goes to master.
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
			// Returns one row. FilePath stays empty when the database exists; otherwise it is
			// master's file name minus its last 10 characters, e.g. "C:\Data\master.mdf" gives
			// "C:\Data\".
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
				// An empty path means the database already exists, so creation is skipped.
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

			// The connection settings must be repointed before the second connection opens, or the
			// script would run against master.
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
			// The minimum is 1 and the value is i+1, so the bar runs from 1 to the item count.
			pbMain.Minimum= 1;
			pbMain.Step= 1;
			pbMain.Value= 1;
			for(int i= 0; i < lbSQL.Items.Count; i++) {
				pbMain.Value= i+1;
				sqlLine= lbSQL.GetItemText(lbSQL.Items[i]);
				// A marker line, compared trimmed and lowercased, ends a batch. Text after the
				// last marker is never run, so the script must end with one.
				if(sqlLine.Trim().ToLower()== "--spliter") {
					succOK= newDatabaseConnection.ExecuteSQL(sql.Trim());
					// The first failed batch stops all later batches.
					if(!succOK) break;
					sql= "";
				} else {
					// Lines are joined with '\r'. For example, items 0 and 1 give the batch "USE
					// [DatabaseDictionary]".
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

		private void frmDatabaseUpdate_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e) {
			if(SystemBusy) {
				MessageBox.Show("Program is busy.", "Update Program", MessageBoxButtons.OK);
				// Keeps the form open until IsBusy(false) runs.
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
			scriptLines[16] = "	[iSysCode] ASC";
			scriptLines[17] = ") ON [PRIMARY]";
			scriptLines[18] = ") ON [PRIMARY]";
			scriptLines[19] = "END";
			scriptLines[20] = "--spliter";
			scriptLines[21] = "SET ANSI_NULLS ON";
			scriptLines[22] = "SET QUOTED_IDENTIFIER ON";
			scriptLines[23] = "IF NOT EXISTS (SELECT * FROM dbo.sysobjects WHERE id = OBJECT_ID(N'[dbo].[Person_Project_Relationship]') AND OBJECTPROPERTY(id, N'IsUserTable') = 1)";
			scriptLines[24] = "BEGIN";
			scriptLines[25] = "CREATE TABLE [dbo].[Person_Project_Relationship](";
			scriptLines[26] = "	[iSysCode] [int] IDENTITY(1,1) NOT NULL,";
			scriptLines[27] = "	[iPersonCode] [int] NOT NULL,";
			scriptLines[28] = "	[iProjectCode] [int] NOT NULL,";
			scriptLines[29] = "	[bIsDefault] [bit] NOT NULL CONSTRAINT [DF_Person_Project_Relationship_bIsDefault]  DEFAULT (0),";
			scriptLines[30] = "	[cKind] [varchar](255) COLLATE Chinese_PRC_CI_AS NULL,";
			scriptLines[31] = "	[cAddress] [varchar](255) COLLATE Chinese_PRC_CI_AS NULL,";
			scriptLines[32] = "	[bRead] [bit] NULL CONSTRAINT [DF_Person_Project_Relationship_bRead]  DEFAULT (1),";
			scriptLines[33] = "	[bWrite] [bit] NULL CONSTRAINT [DF_Person_Project_Relationship_bWrite]  DEFAULT (0),";
			scriptLines[34] = "	[bExport] [bit] NULL CONSTRAINT [DF_Person_Project_Relationship_bExport]  DEFAULT (0),";
			scriptLines[35] = " CONSTRAINT [PK_Person_Project_Relationship] PRIMARY KEY CLUSTERED ";
			scriptLines[36] = "(";
			scriptLines[37] = "	[iSysCode] ASC";
			scriptLines[38] = ") ON [PRIMARY]";
			scriptLines[39] = ") ON [PRIMARY]";
			scriptLines[40] = "END";
			scriptLines[41] = "--spliter";
			scriptLines[42] = "SET ANSI_NULLS ON";
			scriptLines[43] = "SET QUOTED_IDENTIFIER ON";
			scriptLines[44] = "IF NOT EXISTS (SELECT * FROM dbo.sysobjects WHERE id = OBJECT_ID(N'[dbo].[Person_List]') AND OBJECTPROPERTY(id, N'IsUserTable') = 1)";
			scriptLines[45] = "BEGIN";
			scriptLines[46] = "CREATE TABLE [dbo].[Person_List](";
			scriptLines[47] = "	[iSysCode] [int] IDENTITY(1,1) NOT NULL,";
			scriptLines[48] = "	[cName] [varchar](100) COLLATE Chinese_PRC_CI_AS NOT NULL,";
			scriptLines[49] = "	[cPassword] [varchar](100) COLLATE Chinese_PRC_CI_AS NOT NULL,";
			scriptLines[50] = "	[bStatus] [bit] NOT NULL CONSTRAINT [DF_Person_List_iStatus]  DEFAULT (0),";
			scriptLines[51] = "	[iRoleCode] [int] NOT NULL CONSTRAINT [DF_Person_List_iRoleCode]  DEFAULT (1001),";
			scriptLines[52] = "	[dEndDate] [smalldatetime] NULL,";
			scriptLines[53] = " CONSTRAINT [PK_Person_List] PRIMARY KEY CLUSTERED ";
			scriptLines[54] = "(";
			scriptLines[55] = "	[iSysCode] ASC";
			scriptLines[56] = ") ON [PRIMARY]";
			scriptLines[57] = ") ON [PRIMARY]";
			scriptLines[58] = "END";
			scriptLines[59] = "--spliter";
			scriptLines[60] = "SET ANSI_NULLS ON";
			scriptLines[61] = "SET QUOTED_IDENTIFIER ON";
			scriptLines[62] = "IF NOT EXISTS (SELECT * FROM dbo.sysobjects WHERE id = OBJECT_ID(N'[dbo].[Question_List]') AND OBJECTPROPERTY(id, N'IsUserTable') = 1)";
			scriptLines[63] = "BEGIN";
			scriptLines[64] = "CREATE TABLE [dbo].[Question_List](";
			scriptLines[65] = "	[id] [int] IDENTITY(1,1) NOT NULL,";
			scriptLines[66] = "	[cQuestion] [varchar](255) COLLATE Chinese_PRC_CI_AS NOT NULL,";
			scriptLines[67] = "	[cAnswer] [varchar](8000) COLLATE Chinese_PRC_CI_AS NULL,";
			scriptLines[68] = "	[cPutForwardPerson] [varchar](50) COLLATE Chinese_PRC_CI_AS NOT NULL,";
			scriptLines[69] = "	[bIsDone] [bit] NOT NULL CONSTRAINT [DF_Question_List_bIsDone]  DEFAULT (0),";
			scriptLines[70] = "	[dDate] [smalldatetime] NULL,";
			scriptLines[71] = "	[iProjectCode] [varchar](50) COLLATE Chinese_PRC_CI_AS NOT NULL,";
			scriptLines[72] = "	[iPersonCode] [varchar](50) COLLATE Chinese_PRC_CI_AS NULL";
			scriptLines[73] = ") ON [PRIMARY]";
			scriptLines[74] = "END";
			scriptLines[75] = "--spliter";
			scriptLines[76] = "SET ANSI_NULLS ON";
			scriptLines[77] = "SET QUOTED_IDENTIFIER ON";
			scriptLines[78] = "IF NOT EXISTS (SELECT * FROM dbo.sysobjects WHERE id = OBJECT_ID(N'[dbo].[Generator_Option]') AND OBJECTPROPERTY(id, N'IsUserTable') = 1)";
			scriptLines[79] = "BEGIN";
			scriptLines[80] = "CREATE TABLE [dbo].[Generator_Option](";
			scriptLines[81] = "	[cCSharpClass] [varchar](255) COLLATE Chinese_PRC_CI_AS NOT NULL,";
			scriptLines[82] = "	[cDatabaseTableInsert] [varchar](255) COLLATE Chinese_PRC_CI_AS NOT NULL,";
			scriptLines[83] = "	[cDatabaseTableUpdate] [varchar](255) COLLATE Chinese_PRC_CI_AS NOT NULL,";
			scriptLines[84] = "	[cDatabaseTableDelete] [varchar](255) COLLATE Chinese_PRC_CI_AS NOT NULL,";
			scriptLines[85] = "	[cDatabaseTableList] [varchar](255) COLLATE Chinese_PRC_CI_AS NOT NULL,";
			scriptLines[86] = "	[cConnection] [varchar](255) COLLATE Chinese_PRC_CI_AS NULL,";
			scriptLines[87] = "	[cNameSpace] [varchar](255) COLLATE Chinese_PRC_CI_AS NULL";
			scriptLines[88] = ") ON [PRIMARY]";
			scriptLines[89] = "END";
			scriptLines[90] = "--spliter";
			scriptLines[91] = "SET ANSI_NULLS ON";
			scriptLines[92] = "SET QUOTED_IDENTIFIER ON";
			scriptLines[93] = "IF NOT EXISTS (SELECT * FROM dbo.sysobjects WHERE id = OBJECT_ID(N'[dbo].[Backup_List]') AND OBJECTPROPERTY(id, N'IsUserTable') = 1)";
			scriptLines[94] = "BEGIN";
			scriptLines[95] = "	CREATE TABLE [dbo].[Backup_List]([iSysCode] [int] IDENTITY(1,1) NOT NULL, [cBackupPath] [varchar](1000) COLLATE Chinese_PRC_CI_AS NOT NULL) ON [PRIMARY]";
			scriptLines[96] = "END";
			scriptLines[97] = "--spliter";
			scriptLines[98] = "SET ANSI_NULLS ON";
			scriptLines[99] = "SET QUOTED_IDENTIFIER ON";
			scriptLines[100] = "IF NOT EXISTS (SELECT * FROM dbo.sysobjects WHERE id = OBJECT_ID(N'[dbo].[Project_Table_List]') AND OBJECTPROPERTY(id, N'IsUserTable') = 1)";
			scriptLines[101] = "BEGIN";
			scriptLines[102] = "CREATE TABLE [dbo].[Project_Table_List](";
			scriptLines[103] = "	[iSysCode] [int] IDENTITY(1,1) NOT NULL,";
			scriptLines[104] = "	[cName] [varchar](255) COLLATE Chinese_PRC_CI_AS NOT NULL,";
			scriptLines[105] = "	[cCaption] [varchar](255) COLLATE Chinese_PRC_CI_AS NULL,";
			scriptLines[106] = "	[iProjectID] [int] NOT NULL,";
			scriptLines[107] = "	[cMemo] [text] COLLATE Chinese_PRC_CI_AS NULL,";
			scriptLines[108] = "	[cCollation] [varchar](100) COLLATE Chinese_PRC_CI_AS NULL,";
			scriptLines[109] = "	[cType] [varchar](50) COLLATE Chinese_PRC_CI_AS NULL,";
			scriptLines[110] = "	[cScript] [text] COLLATE Chinese_PRC_CI_AS NULL,";
			scriptLines[111] = " CONSTRAINT [PK_Project_Table_List] PRIMARY KEY CLUSTERED ";
			scriptLines[112] = "(";
			scriptLines[113] = "	[iSysCode] ASC";
			scriptLines[114] = ") ON [PRIMARY]";
			scriptLines[115] = ") ON [PRIMARY] TEXTIMAGE_ON [PRIMARY]";
			scriptLines[116] = "END";
			scriptLines[117] = "--spliter";
			scriptLines[118] = "SET ANSI_NULLS ON";
			scriptLines[119] = "SET QUOTED_IDENTIFIER ON";
			scriptLines[120] = "IF NOT EXISTS (SELECT * FROM dbo.sysobjects WHERE id = OBJECT_ID(N'[dbo].[Archive_List]') AND OBJECTPROPERTY(id, N'IsUserTable') = 1)";
			scriptLines[121] = "BEGIN";
			scriptLines[122] = "CREATE TABLE [dbo].[Archive_List](";
			scriptLines[123] = "	[iSysCode] [bigint] IDENTITY(1,1) NOT NULL,";
			scriptLines[124] = "	[cTitle] [varchar](255) COLLATE Chinese_PRC_CI_AS NOT NULL,";
			scriptLines[125] = "	[cContent] [text] COLLATE Chinese_PRC_CI_AS NOT NULL,";
			scriptLines[126] = "	[dDate] [smalldatetime] NOT NULL CONSTRAINT [DF_Archive_List_dDate]  DEFAULT (convert(char(10),getdate(),120)),";
			scriptLines[127] = "	[iTableID] [bigint] NULL,";
			scriptLines[128] = "	[iProjectID] [bigint] NULL";
			scriptLines[129] = ") ON [PRIMARY] TEXTIMAGE_ON [PRIMARY]";
			scriptLines[130] = "END";
			scriptLines[131] = "--spliter";
			scriptLines[132] = "SET ANSI_NULLS ON";
			scriptLines[133] = "SET QUOTED_IDENTIFIER ON";
			scriptLines[134] = "IF NOT EXISTS (SELECT * FROM dbo.sysobjects WHERE id = OBJECT_ID(N'[dbo].[Project_Table_Field_List]') AND OBJECTPROPERTY(id, N'IsUserTable') = 1)";
			scriptLines[135] = "BEGIN";
			scriptLines[136] = "CREATE TABLE [dbo].[Project_Table_Field_List](";
			scriptLines[137] = "	[iSysCode] [bigint] IDENTITY(1,1) NOT NULL,";
			scriptLines[138] = "	[cName] [varchar](255) COLLATE Chinese_PRC_CI_AS NOT NULL,";
			scriptLines[139] = "	[cCaption] [varchar](50) COLLATE Chinese_PRC_CI_AS NOT NULL,";
			scriptLines[140] = "	[cType] [varchar](50) COLLATE Chinese_PRC_CI_AS NOT NULL,";
			scriptLines[141] = "	[iLength] [int] NULL,";
			scriptLines[142] = "	[iPrecision] [int] NULL,";
			scriptLines[143] = "	[iScale] [int] NULL,";
			scriptLines[144] = "	[bConstraint] [bit] NOT NULL,";
			scriptLines[145] = "	[bAllowEmpty] [bit] NOT NULL,";
			scriptLines[146] = "	[cMemo] [varchar](1000) COLLATE Chinese_PRC_CI_AS NULL,";
			scriptLines[147] = "	[iOrder] [int] NOT NULL,";
			scriptLines[148] = "	[iTableID] [int] NOT NULL,";
			scriptLines[149] = "	[cCollation] [varchar](100) COLLATE Chinese_PRC_CI_AS NULL,";
			scriptLines[150] = "	[cDefaultValue] [varchar](1000) COLLATE Chinese_PRC_CI_AS NULL,";
			scriptLines[151] = "	[iIdentityIncrement] [varchar](50) COLLATE Chinese_PRC_CI_AS NULL,";
			scriptLines[152] = "	[iIdentitySeed] [varchar](50) COLLATE Chinese_PRC_CI_AS NULL,";
			scriptLines[153] = "	[cIdentityIncrement] [varchar](50) COLLATE Chinese_PRC_CI_AS NULL,";
			scriptLines[154] = "	[cIdentitySeed] [varchar](50) COLLATE Chinese_PRC_CI_AS NULL";
			scriptLines[155] = ") ON [PRIMARY]";
			scriptLines[156] = "END";
			scriptLines[157] = "--spliter";
			scriptLines[158] = "SET ANSI_NULLS ON";
			scriptLines[159] = "SET QUOTED_IDENTIFIER ON";
			scriptLines[160] = "IF NOT EXISTS (SELECT * FROM dbo.sysobjects WHERE id = OBJECT_ID(N'[dbo].[Manager_List]') AND OBJECTPROPERTY(id, N'IsUserTable') = 1)";
			scriptLines[161] = "BEGIN";
			scriptLines[162] = "CREATE TABLE [dbo].[Manager_List](";
			scriptLines[163] = "	[iSysCode] [int] IDENTITY(1,1) NOT NULL,";
			scriptLines[164] = "	[cName] [varchar](50) COLLATE Chinese_PRC_CI_AS NOT NULL,";
			scriptLines[165] = "	[cPassword] [varchar](50) COLLATE Chinese_PRC_CI_AS NOT NULL,";
			scriptLines[166] = "	[bUsed] [bit] NOT NULL CONSTRAINT [DF_Manager_List_bUsed]  DEFAULT (1)";
			scriptLines[167] = ") ON [PRIMARY]";
			scriptLines[168] = "END";
			scriptLines[169] = "--spliter";
			scriptLines[170] = "SET ANSI_NULLS ON";
			scriptLines[171] = "SET QUOTED_IDENTIFIER ON";
			scriptLines[172] = "IF not EXISTS (SELECT * FROM dbo.sysobjects WHERE id = OBJECT_ID(N'[dbo].[Configuration]') AND OBJECTPROPERTY(id, N'IsUserTable') = 1)";
			scriptLines[173] = "begin";
			scriptLines[174] = "CREATE TABLE [dbo].[Configuration](";
			scriptLines[175] = "	[cVersion] [varchar](10) COLLATE Chinese_PRC_CI_AS NOT NULL,";
			scriptLines[176] = "	[cName][varchar](10) COLLATE Chinese_PRC_CI_AS NOT NULL,";
			scriptLines[177] = ") ON [PRIMARY]";
			scriptLines[178] = "end";
			scriptLines[179] = "--spliter";
			scriptLines[180] = "SET ANSI_NULLS ON";
			scriptLines[181] = "SET QUOTED_IDENTIFIER ON";
			scriptLines[182] = "IF not EXISTS (SELECT * FROM dbo.Configuration where cName='Server')";
			scriptLines[183] = "begin";
			scriptLines[184] = "insert into Configuration(cVersion, cName) values('2.1.6.0', 'Server')";
			scriptLines[185] = "end";
			scriptLines[186] = "--spliter";
			scriptLines[187] = "SET ANSI_NULLS ON";
			scriptLines[188] = "SET QUOTED_IDENTIFIER ON";
			scriptLines[189] = "IF not EXISTS (SELECT * FROM dbo.sysobjects WHERE id = OBJECT_ID(N'[dbo].[RegisterSN]') AND OBJECTPROPERTY(id, N'IsUserTable') = 1)";
			scriptLines[190] = "begin";
			scriptLines[191] = "CREATE TABLE [dbo].[RegisterSN](";
			scriptLines[192] = "	[cName] [varchar](100) COLLATE Chinese_PRC_CI_AS NOT NULL,";
			scriptLines[193] = "	[cSN] [varchar](100) COLLATE Chinese_PRC_CI_AS NOT NULL";
			scriptLines[194] = ") ON [PRIMARY]";
			scriptLines[195] = "end";
			scriptLines[196] = "--spliter";
			scriptLines[197] = "select * from RegisterSN";
			scriptLines[198] = "--spliter";
			scriptLines[199] = "if not Exists(select * from syscolumns where id=(select id from sysobjects where name='Project_list')";
			scriptLines[200] = "and name='cMemo')";
			scriptLines[201] = "Begin";
			scriptLines[202] = "	alter table Project_list add cMemo text null";
			scriptLines[203] = "end";
			scriptLines[204] = "--spliter";
			scriptLines[205] = "if not Exists(select * from syscolumns where id=(select id from sysobjects where name='Person_list')";
			scriptLines[206] = "and name='cAccount')";
			scriptLines[207] = "Begin";
			scriptLines[208] = "	alter table Person_List add cAccount varchar(50) null";
			scriptLines[209] = "end";
			scriptLines[210] = "--spliter";
			scriptLines[211] = "if Exists(select * from syscolumns where id=(select id from sysobjects where name='Project_Table_Field_List')";
			scriptLines[212] = "and name='cControlType')";
			scriptLines[213] = "Begin";
			scriptLines[214] = "	alter table Project_Table_Field_List drop column cControlType";
			scriptLines[215] = "end";
			scriptLines[216] = "--spliter";
			scriptLines[217] = "update Person_List set cAccount=cName where (cAccount is Null or cAccount = '')";
			scriptLines[218] = "--spliter";
			scriptLines[219] = "if not Exists(select * from Manager_list where cName='system') Begin";
			scriptLines[220] = "	insert into Manager_List(cName, cPassWord, bUsed)";
			scriptLines[221] = "	values('System', '1409D0078C9A94F1', 1)";
			scriptLines[222] = "end";
			scriptLines[223] = "--spliter";
			scriptLines[224] = "if not Exists(select * from syscolumns where id=(select id from sysobjects where name='Project_list')";
			scriptLines[225] = "and name='cCompatibilityLevel')";
			scriptLines[226] = "Begin";
			scriptLines[227] = "	alter table Project_list add cCompatibilityLevel varchar(50) null";
			scriptLines[228] = "end";
			scriptLines[229] = "--spliter";
			scriptLines[230] = "if not Exists(select * from syscolumns where id=(select id from sysobjects where name='Project_Table_List')";
			scriptLines[231] = "and name='cOwner')";
			scriptLines[232] = "Begin";
			scriptLines[233] = "	alter table Project_Table_list add cOwner varchar(50) null";
			scriptLines[234] = "end";
			scriptLines[235] = "--spliter";
			scriptLines[236] = "if not Exists(select * from syscolumns where id=(select id from sysobjects where name='Generator_Option')";
			scriptLines[237] = "and name='iPersonCode')";
			scriptLines[238] = "Begin";
			scriptLines[239] = "	alter table Generator_Option add iPersonCode int null";
			scriptLines[240] = "end";
			scriptLines[241] = "--spliter";
			scriptLines[242] = "	insert into Generator_Option(";
			scriptLines[243] = "		cCSharpClass, cDatabaseTableInsert, cDatabaseTableUpdate, cDatabaseTableDelete,";
			scriptLines[244] = "		cDatabaseTableList, cConnection, cNameSpace, iPersonCode";
			scriptLines[245] = "	)";
			scriptLines[246] = "	select '@TableName', 'p_@TableName_Insert', 'p_@TableName_Update', 'p_@TableName_Delete',";
			scriptLines[247] = "		'p_@TableName_List','ConnectionString','SynoRix',iSysCode";
			scriptLines[248] = "	from Person_List where isyscode not in(";
			scriptLines[249] = "		select iPersonCode from Generator_Option where iPersonCode is not null";
			scriptLines[250] = "		)";
			scriptLines[251] = "--spliter";
			scriptLines[252] = "if not Exists(select * from syscolumns where id=(select id from sysobjects where name='Generator_Option')";
			scriptLines[253] = "and name='bName')";
			scriptLines[254] = "Begin";
			scriptLines[255] = "	Alter Table Generator_Option ADD [bName] [bit] NULL default(1)";
			scriptLines[256] = "	Alter Table Generator_Option ADD [bCaption] [bit] NULL default(1)";
			scriptLines[257] = "	Alter Table Generator_Option ADD [bType] [bit] NULL default(1)";
			scriptLines[258] = "	Alter Table Generator_Option ADD [bLength] [bit] NULL default(1)";
			scriptLines[259] = "	Alter Table Generator_Option ADD [bPrecision] [bit] NULL default(1)";
			scriptLines[260] = "	Alter Table Generator_Option ADD [bScale] [bit] NULL default(1)";
			scriptLines[261] = "	Alter Table Generator_Option ADD [bConstraint] [bit] NULL default(1)";
			scriptLines[262] = "	Alter Table Generator_Option ADD [bAllowEmpty] [bit] NULL default(1)";
			scriptLines[263] = "	Alter Table Generator_Option ADD [bMemo] [bit] NULL default(1)";
			scriptLines[264] = "	Alter Table Generator_Option ADD [bOrder] [bit] NULL default(1)";
			scriptLines[265] = "	Alter Table Generator_Option ADD [bCollation] [bit] NULL default(1)";
			scriptLines[266] = "	Alter Table Generator_Option ADD [bDefaultValue] [bit] NULL default(1)";
			scriptLines[267] = "	Alter Table Generator_Option ADD [bIdentityIncrement] [bit] NULL default(1)";
			scriptLines[268] = "	Alter Table Generator_Option ADD [bIdentitySeed] [bit] NULL default(1)";
			scriptLines[269] = "end";
			scriptLines[270] = "--spliter";
			scriptLines[271] = "if not Exists(select * from syscolumns where id=(select id from sysobjects where name='Generator_Option')";
			scriptLines[272] = "and name='bControlType')";
			scriptLines[273] = "Begin";
			scriptLines[274] = "	Alter Table Generator_Option ADD [bControlType] [bit] NULL default(1)";
			scriptLines[275] = "end";
			scriptLines[276] = "--spliter";
			scriptLines[277] = "if not Exists(select * from syscolumns where id=(select id from sysobjects where name='Generator_Option')";
			scriptLines[278] = "and name='iProjectCode')";
			scriptLines[279] = "Begin";
			scriptLines[280] = "	Alter Table Generator_Option ADD [iProjectCode] [int] NULL default(0)";
			scriptLines[281] = "end";
			scriptLines[282] = "--spliter";
			scriptLines[283] = "update a set a.iProjectCode = b.iProjectCode from Generator_Option a, Person_Project_Relationship b";
			scriptLines[284] = "where a.iPersonCode = b.iPersonCode";
			scriptLines[285] = "--spliter";
			scriptLines[286] = "if not Exists(select * from syscolumns where id=(select id from sysobjects where name='Project_List')";
			scriptLines[287] = "and name='cDatabaseType')";
			scriptLines[288] = "Begin";
			scriptLines[289] = "	alter table Project_List add cDatabaseType varchar(50) default('Sql Server')";
			scriptLines[290] = "end";
			scriptLines[291] = "--spliter";
			scriptLines[292] = "update Project_List set cDatabaseType = 'Sql Server' where cDatabaseType is null";
			scriptLines[293] = "--spliter";
			scriptLines[294] = "update Generator_Option set bName=1, bCaption=1, bType=1, bLength=1,bPrecision=1,bScale=1, bConstraint=1,";
			scriptLines[295] = "		bAllowEmpty=1, bMemo=1,bOrder=1,bCollation=1,bDefaultValue=1,bIdentityIncrement=1,bIdentitySeed=1";
			scriptLines[296] = "where bName is null";
			scriptLines[297] = "--spliter";
			scriptLines[298] = "update Project_Table_list set cOwner='dbo' where cOwner is null or cOwner=''";
			scriptLines[299] = "--spliter";
			scriptLines[300] = "update Generator_Option set bControlType = 0 where bControlType is null";
			scriptLines[301] = "--spliter";
			scriptLines[302] = "IF EXISTS (SELECT * FROM dbo.sysobjects WHERE id = OBJECT_ID(N'[dbo].[Archive_LiftOfAll]') AND OBJECTPROPERTY(id, N'IsView') = 1)";
			scriptLines[303] = "begin";
			scriptLines[304] = "	drop view [Archive_LiftOfAll]";
			scriptLines[305] = "end";
			scriptLines[306] = "--spliter";
			scriptLines[307] = "SET ANSI_NULLS ON";
			scriptLines[308] = "SET QUOTED_IDENTIFIER ON";
			scriptLines[309] = "IF NOT EXISTS (SELECT * FROM dbo.sysobjects WHERE id = OBJECT_ID(N'[dbo].[Archive_LiftOfAll]') AND OBJECTPROPERTY(id, N'IsView') = 1)";
			scriptLines[310] = "EXEC dbo.sp_executesql @statement = N'CREATE View [dbo].[Archive_LiftOfAll]";
			scriptLines[311] = "As";
			scriptLines[312] = "	select a.iSysCode, a.cTitle,  a.cContent";
			scriptLines[313] = "		, convert(char(10), a.dDate ,120) as dDate";
			scriptLines[314] = "		, IsNull(convert(varchar(50), a.iTableID),  '''') as TableID";
			scriptLines[315] = "		, IsNull(a.iProjectID,d.iSysCode) as iProjectID";
			scriptLines[316] = "		, IsNull(c.cProjectName, d.cProjectName) as cProjectName";
			scriptLines[317] = "		, IsNull(b.cName, '''') as cName, IsNull(b.cCaption, '''') as cCaption";
			scriptLines[318] = "		, IsNull(b.cType, '''') as cType";
			scriptLines[319] = "	from Archive_List a";
			scriptLines[320] = "	left join Project_Table_List b on a.iTableID=b.iSysCode";
			scriptLines[321] = "	left join Project_List c on a.iProjectID=c.iSysCode";
			scriptLines[322] = "	left join Project_List d on b.iProjectID=d.iSysCode' ";
			scriptLines[323] = "--spliter";
			scriptLines[324] = "SET ANSI_NULLS ON";
			scriptLines[325] = "SET QUOTED_IDENTIFIER ON";
			scriptLines[326] = "IF EXISTS (SELECT * FROM dbo.sysobjects WHERE id = OBJECT_ID(N'[dbo].[PersonProject_List]') AND OBJECTPROPERTY(id, N'IsView') = 1)";
			scriptLines[327] = "begin";
			scriptLines[328] = "	drop view [PersonProject_List]";
			scriptLines[329] = "end";
			scriptLines[330] = "--spliter";
			scriptLines[331] = "SET ANSI_NULLS ON";
			scriptLines[332] = "SET QUOTED_IDENTIFIER ON";
			scriptLines[333] = "IF NOT EXISTS (SELECT * FROM dbo.sysobjects WHERE id = OBJECT_ID(N'[dbo].[PersonProject_List]') AND OBJECTPROPERTY(id, N'IsView') = 1)";
			scriptLines[334] = "EXEC dbo.sp_executesql @statement = N'CREATE view [dbo].[PersonProject_List]";
			scriptLines[335] = "as";
			scriptLines[336] = "	select b.iSysCode, a.cProjectName, a.cServer, a.cUserName, a.cPassword, a.cDefaultDatabase,b.bIsDefault,";
			scriptLines[337] = "		a.cMemo, IsNull(a.cCompatibilityLevel,''8'') as cCompatibilityLevel, b.cKind, b.cAddress, b.iPersonCode, b.iProjectCode, bRead, bWrite, bExport, a.cDatabaseType";
			scriptLines[338] = "	from Project_List a, Person_Project_Relationship b";
			scriptLines[339] = "	where a.iSysCode=b.iProjectCode' ";
			scriptLines[340] = "--spliter";
			scriptLines[341] = "SET ANSI_NULLS ON";
			scriptLines[342] = "SET QUOTED_IDENTIFIER ON";
			scriptLines[343] = "IF EXISTS (SELECT * FROM dbo.sysobjects WHERE id = OBJECT_ID(N'[dbo].[BackUpDatabase]') AND OBJECTPROPERTY(id,N'IsProcedure') = 1)";
			scriptLines[344] = "BEGIN";
			scriptLines[345] = "	drop procedure [BackUpDatabase]";
			scriptLines[346] = "end";
			scriptLines[347] = "--spliter";
			scriptLines[348] = "SET ANSI_NULLS ON";
			scriptLines[349] = "SET QUOTED_IDENTIFIER ON";
			scriptLines[350] = "IF NOT EXISTS (SELECT * FROM dbo.sysobjects WHERE id = OBJECT_ID(N'[dbo].[BackUpDatabase]') AND OBJECTPROPERTY(id,N'IsProcedure') = 1)";
			scriptLines[351] = "BEGIN";
			scriptLines[352] = "EXEC dbo.sp_executesql @statement = N'/*";
			scriptLines[353] = "	BackUpDatabase ''c:'',''2005_09_20''";
			scriptLines[354] = "	select * from Backup_list";
			scriptLines[355] = "*/";
			scriptLines[356] = "CREATE Procedure [dbo].[BackUpDatabase]";
			scriptLines[357] = "(";
			scriptLines[358] = "	@AppPath varchar(255),";
			scriptLines[359] = "	@appDate varchar(10)";
			scriptLines[360] = ")";
			scriptLines[361] = "AS";
			scriptLines[362] = "	declare @tempName varchar(100)";
			scriptLines[363] = "	Declare @iCount int";
			scriptLines[364] = "	set @tempName=@AppPath + ''\\DatabaseDictionary'' + @appDate + ''.Bak''";
			scriptLines[365] = "	set @iCount = 0";
			scriptLines[366] = "";
			scriptLines[367] = "	BACKUP DATABASE DatabaseDictionary";
			scriptLines[368] = "		TO DISK = @tempName WITH FORMAT,";
			scriptLines[369] = "		NAME = ''Full Backup of DatabaseDictionary''";
			scriptLines[370] = "";
			scriptLines[371] = "	select @iCount=count(*) from Backup_List where cBackupPath=@tempName";
			scriptLines[372] = "";
			scriptLines[373] = "	if @iCount = 0 begin";
			scriptLines[374] = "		Insert into Backup_List(cBackupPath)";
			scriptLines[375] = "		Values(@tempName)";
			scriptLines[376] = "	end' ";
			scriptLines[377] = "END";
			scriptLines[378] = "--spliter";
			this.lbSQL.Items.AddRange(scriptLines);
			this.lbSQL.Location = new System.Drawing.Point(295, 76);
			this.lbSQL.Name = "lbSQL";
			this.lbSQL.Size = new System.Drawing.Size(84, 28);
			this.lbSQL.TabIndex = 3;
			this.lbSQL.Visible = false;
			this.lblMain.Location = new System.Drawing.Point(13, 13);
			this.lblMain.Name = "lblMain";
			this.lblMain.Size = new System.Drawing.Size(377, 24);
			this.lblMain.TabIndex = 4;
			this.lblMain.Text = "Updating ...";
			this.pbMain.Location = new System.Drawing.Point(12, 40);
			this.pbMain.Name = "pbMain";
			this.pbMain.Size = new System.Drawing.Size(378, 15);
			this.pbMain.Step = 1;
			this.pbMain.TabIndex = 5;
			this.pbMain.Value = 1;
			base.AutoScaleDimensions = new System.Drawing.SizeF(6f, 12f);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			base.ClientSize = new System.Drawing.Size(403, 133);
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
