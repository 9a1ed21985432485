using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace DatabaseDictionary {
	public partial class frmRemoteConnSet {
		/// <summary>
		/// 清理所有正在使用的资源。
		/// </summary>
		protected override void Dispose( bool disposing ) {
			if( disposing ) {
				if (components != null) {
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows 窗体设计器生成的代码
		/// <summary>
		/// 设计器支持所需的方法 - 不要使用代码编辑器修改
		/// 此方法的内容。
		/// </summary>
		private void InitializeComponent() {
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmRemoteConnSet));
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.tbPassword = new System.Windows.Forms.TextBox();
			this.tbUsername = new System.Windows.Forms.TextBox();
			this.tbDataSource = new System.Windows.Forms.TextBox();
			this.label4 = new System.Windows.Forms.Label();
			this.label3 = new System.Windows.Forms.Label();
			this.label1 = new System.Windows.Forms.Label();
			this.btnSave = new System.Windows.Forms.Button();
			this.btnClose = new System.Windows.Forms.Button();
			this.lbSQL = new System.Windows.Forms.ListBox();
			this.groupBox1.SuspendLayout();
			this.SuspendLayout();
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.Add(this.tbPassword);
			this.groupBox1.Controls.Add(this.tbUsername);
			this.groupBox1.Controls.Add(this.tbDataSource);
			this.groupBox1.Controls.Add(this.label4);
			this.groupBox1.Controls.Add(this.label3);
			this.groupBox1.Controls.Add(this.label1);
			this.groupBox1.Location = new System.Drawing.Point(13, 13);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(377, 152);
			this.groupBox1.TabIndex = 0;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "服务器相关信息";
			// 
			// tbPassword
			// 
			this.tbPassword.Location = new System.Drawing.Point(80, 102);
			this.tbPassword.Name = "tbPassword";
			this.tbPassword.PasswordChar = '*';
			this.tbPassword.Size = new System.Drawing.Size(277, 21);
			this.tbPassword.TabIndex = 7;
			// 
			// tbUsername
			// 
			this.tbUsername.Location = new System.Drawing.Point(80, 64);
			this.tbUsername.Name = "tbUsername";
			this.tbUsername.Size = new System.Drawing.Size(277, 21);
			this.tbUsername.TabIndex = 6;
			this.tbUsername.Text = "sa";
			// 
			// tbDataSource
			// 
			this.tbDataSource.Location = new System.Drawing.Point(80, 28);
			this.tbDataSource.Name = "tbDataSource";
			this.tbDataSource.Size = new System.Drawing.Size(277, 21);
			this.tbDataSource.TabIndex = 4;
			this.tbDataSource.Text = "(local)";
			// 
			// label4
			// 
			this.label4.Location = new System.Drawing.Point(13, 108);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(61, 15);
			this.label4.TabIndex = 3;
			this.label4.Text = "密  码";
			// 
			// label3
			// 
			this.label3.Location = new System.Drawing.Point(13, 68);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(63, 15);
			this.label3.TabIndex = 2;
			this.label3.Text = "登录名";
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(13, 33);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(63, 15);
			this.label1.TabIndex = 0;
			this.label1.Text = "数据源";
			// 
			// btnSave
			// 
			this.btnSave.Location = new System.Drawing.Point(100, 187);
			this.btnSave.Name = "btnSave";
			this.btnSave.Size = new System.Drawing.Size(97, 31);
			this.btnSave.TabIndex = 1;
			this.btnSave.Text = "安装/升级(&S)";
			this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
			// 
			// btnClose
			// 
			this.btnClose.Location = new System.Drawing.Point(216, 187);
			this.btnClose.Name = "btnClose";
			this.btnClose.Size = new System.Drawing.Size(86, 31);
			this.btnClose.TabIndex = 2;
			this.btnClose.Text = "关闭(&C)";
			this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
			// 
			// lbSQL
			// 
			this.lbSQL.FormattingEnabled = true;
			this.lbSQL.ItemHeight = 12;
			this.lbSQL.Items.AddRange(new object[] {
			"USE [DatabaseDictionary]",
			"--spliter",
			"SET ANSI_NULLS ON",
			"SET QUOTED_IDENTIFIER ON",
			"IF NOT EXISTS (SELECT * FROM dbo.sysobjects WHERE id = OBJECT_ID(N\'[dbo].[Project_List]\') AND OBJECTPROPERTY(id, N\'IsUserTable\') = 1)",
			"BEGIN",
			"CREATE TABLE [dbo].[Project_List](",
			"	[iSysCode] [int] IDENTITY(1,1) NOT NULL,",
			"	[cProjectName] [varchar](50) COLLATE Chinese_PRC_CI_AS NOT NULL,",
			"	[cServer] [varchar](50) COLLATE Chinese_PRC_CI_AS NOT NULL,",
			"	[cUsername] [varchar](50) COLLATE Chinese_PRC_CI_AS NOT NULL,",
			"	[cPassword] [varchar](50) COLLATE Chinese_PRC_CI_AS NULL,",
			"	[cDefaultDatabase] [varchar](50) COLLATE Chinese_PRC_CI_AS NOT NULL,",
			"	[bIsDefault] [bit] NOT NULL,",
			" CONSTRAINT [PK_Project_List] PRIMARY KEY CLUSTERED ",
			"(",
			"	[iSysCode] ASC",
			") ON [PRIMARY]",
			") ON [PRIMARY]",
			"END",
			"--spliter",
			"SET ANSI_NULLS ON",
			"SET QUOTED_IDENTIFIER ON",
			"IF NOT EXISTS (SELECT * FROM dbo.sysobjects WHERE id = OBJECT_ID(N\'[dbo].[Person_Project_Relationship]\') AND OBJECTPROPERTY(id, N\'IsUserTable\') = 1)",
			"BEGIN",
			"CREATE TABLE [dbo].[Person_Project_Relationship](",
			"	[iSysCode] [int] IDENTITY(1,1) NOT NULL,",
			"	[iPersonCode] [int] NOT NULL,",
			"	[iProjectCode] [int] NOT NULL,",
			"	[bIsDefault] [bit] NOT NULL CONSTRAINT [DF_Person_Project_Relationship_bIsDefault]" +
				"  DEFAULT (0),",
			"	[cKind] [varchar](255) COLLATE Chinese_PRC_CI_AS NULL,",
			"	[cAddress] [varchar](255) COLLATE Chinese_PRC_CI_AS NULL,",
			"	[bRead] [bit] NULL CONSTRAINT [DF_Person_Project_Relationship_bRead]  DEFAULT (1),",
			"	[bWrite] [bit] NULL CONSTRAINT [DF_Person_Project_Relationship_bWrite]  DEFAULT (0),",
			"	[bExport] [bit] NULL CONSTRAINT [DF_Person_Project_Relationship_bExport]  DEFAULT (0)" +
				",",
			" CONSTRAINT [PK_Person_Project_Relationship] PRIMARY KEY CLUSTERED ",
			"(",
			"	[iSysCode] ASC",
			") ON [PRIMARY]",
			") ON [PRIMARY]",
			"END",
			"--spliter",
			"SET ANSI_NULLS ON",
			"SET QUOTED_IDENTIFIER ON",
			"IF NOT EXISTS (SELECT * FROM dbo.sysobjects WHERE id = OBJECT_ID(N\'[dbo].[Person_List]" +
				"\') AND OBJECTPROPERTY(id, N\'IsUserTable\') = 1)",
			"BEGIN",
			"CREATE TABLE [dbo].[Person_List](",
			"	[iSysCode] [int] IDENTITY(1,1) NOT NULL,",
			"	[cName] [varchar](100) COLLATE Chinese_PRC_CI_AS NOT NULL,",
			"	[cPassword] [varchar](100) COLLATE Chinese_PRC_CI_AS NOT NULL,",
			"	[bStatus] [bit] NOT NULL CONSTRAINT [DF_Person_List_iStatus]  DEFAULT (0),",
			"	[iRoleCode] [int] NOT NULL CONSTRAINT [DF_Person_List_iRoleCode]  DEFAULT (1001),",
			"	[dEndDate] [smalldatetime] NULL,",
			" CONSTRAINT [PK_Person_List] PRIMARY KEY CLUSTERED ",
			"(",
			"	[iSysCode] ASC",
			") ON [PRIMARY]",
			") ON [PRIMARY]",
			"END",
			"--spliter",
			"SET ANSI_NULLS ON",
			"SET QUOTED_IDENTIFIER ON",
			"IF NOT EXISTS (SELECT * FROM dbo.sysobjects WHERE id = OBJECT_ID(N\'[dbo].[Question_Lis" +
				"t]\') AND OBJECTPROPERTY(id, N\'IsUserTable\') = 1)",
			"BEGIN",
			"CREATE TABLE [dbo].[Question_List](",
			"	[id] [int] IDENTITY(1,1) NOT NULL,",
			"	[cQuestion] [varchar](255) COLLATE Chinese_PRC_CI_AS NOT NULL,",
			"	[cAnswer] [varchar](8000) COLLATE Chinese_PRC_CI_AS NULL,",
			"	[cPutForwardPerson] [varchar](50) COLLATE Chinese_PRC_CI_AS NOT NULL,",
			"	[bIsDone] [bit] NOT NULL CONSTRAINT [DF_Question_List_bIsDone]  DEFAULT (0),",
			"	[dDate] [smalldatetime] NULL,",
			"	[iProjectCode] [varchar](50) COLLATE Chinese_PRC_CI_AS NOT NULL,",
			"	[iPersonCode] [varchar](50) COLLATE Chinese_PRC_CI_AS NULL",
			") ON [PRIMARY]",
			"END",
			"--spliter",
			"SET ANSI_NULLS ON",
			"SET QUOTED_IDENTIFIER ON",
			"IF NOT EXISTS (SELECT * FROM dbo.sysobjects WHERE id = OBJECT_ID(N\'[dbo].[Generator_Opt" +
				"ion]\') AND OBJECTPROPERTY(id, N\'IsUserTable\') = 1)",
			"BEGIN",
			"CREATE TABLE [dbo].[Generator_Option](",
			"	[cCSharpClass] [varchar](255) COLLATE Chinese_PRC_CI_AS NOT NULL,",
			"	[cDatabaseTableInsert] [varchar](255) COLLATE Chinese_PRC_CI_AS NOT NULL,",
			"	[cDatabaseTableUpdate] [varchar](255) COLLATE Chinese_PRC_CI_AS NOT NULL,",
			"	[cDatabaseTableDelete] [varchar](255) COLLATE Chinese_PRC_CI_AS NOT NULL,",
			"	[cDatabaseTableList] [varchar](255) COLLATE Chinese_PRC_CI_AS NOT NULL,",
			"	[cConnection] [varchar](255) COLLATE Chinese_PRC_CI_AS NULL,",
			"	[cNameSpace] [varchar](255) COLLATE Chinese_PRC_CI_AS NULL",
			") ON [PRIMARY]",
			"END",
			"--spliter",
			"SET ANSI_NULLS ON",
			"SET QUOTED_IDENTIFIER ON",
			"IF NOT EXISTS (SELECT * FROM dbo.sysobjects WHERE id = OBJECT_ID(N\'[dbo].[Backup_List]\')" +
				" AND OBJECTPROPERTY(id, N\'IsUserTable\') = 1)",
			"BEGIN",
			"CREATE TABLE [dbo].[Backup_List](",
			"	[iSysCode] [int] IDENTITY(1,1) NOT NULL,",
			"	[cBackupPath] [varchar](1000) COLLATE Chinese_PRC_CI_AS NOT NULL",
			") ON [PRIMARY]",
			"END",
			"--spliter",
			"SET ANSI_NULLS ON",
			"SET QUOTED_IDENTIFIER ON",
			"IF NOT EXISTS (SELECT * FROM dbo.sysobjects WHERE id = OBJECT_ID(N\'[dbo].[Project_Table" +
				"_List]\') AND OBJECTPROPERTY(id, N\'IsUserTable\') = 1)",
			"BEGIN",
			"CREATE TABLE [dbo].[Project_Table_List](",
			"	[iSysCode] [int] IDENTITY(1,1) NOT NULL,",
			"	[cName] [varchar](255) COLLATE Chinese_PRC_CI_AS NOT NULL,",
			"	[cCaption] [varchar](255) COLLATE Chinese_PRC_CI_AS NULL,",
			"	[iProjectID] [int] NOT NULL,",
			"	[cMemo] [text] COLLATE Chinese_PRC_CI_AS NULL,",
			"	[cCollation] [varchar](100) COLLATE Chinese_PRC_CI_AS NULL,",
			"	[cType] [varchar](50) COLLATE Chinese_PRC_CI_AS NULL,",
			"	[cScript] [text] COLLATE Chinese_PRC_CI_AS NULL,",
			" CONSTRAINT [PK_Project_Table_List] PRIMARY KEY CLUSTERED ",
			"(",
			"	[iSysCode] ASC",
			") ON [PRIMARY]",
			") ON [PRIMARY] TEXTIMAGE_ON [PRIMARY]",
			"END",
			"--spliter",
			"SET ANSI_NULLS ON",
			"SET QUOTED_IDENTIFIER ON",
			"IF NOT EXISTS (SELECT * FROM dbo.sysobjects WHERE id = OBJECT_ID(N\'[dbo].[Archive_List" +
				"]\') AND OBJECTPROPERTY(id, N\'IsUserTable\') = 1)",
			"BEGIN",
			"CREATE TABLE [dbo].[Archive_List](",
			"	[iSysCode] [bigint] IDENTITY(1,1) NOT NULL,",
			"	[cTitle] [varchar](255) COLLATE Chinese_PRC_CI_AS NOT NULL,",
			"	[cContent] [text] COLLATE Chinese_PRC_CI_AS NOT NULL,",
			"	[dDate] [smalldatetime] NOT NULL CONSTRAINT [DF_Archive_List_dDate]  DEFAULT (convert(" +
				"char(10),getdate(),120)),",
			"	[iTableID] [bigint] NULL,",
			"	[iProjectID] [bigint] NULL",
			") ON [PRIMARY] TEXTIMAGE_ON [PRIMARY]",
			"END",
			"--spliter",
			"SET ANSI_NULLS ON",
			"SET QUOTED_IDENTIFIER ON",
			"IF NOT EXISTS (SELECT * FROM dbo.sysobjects WHERE id = OBJECT_ID(N\'[dbo].[Project_Table" +
				"_Field_List]\') AND OBJECTPROPERTY(id, N\'IsUserTable\') = 1)",
			"BEGIN",
			"CREATE TABLE [dbo].[Project_Table_Field_List](",
			"	[iSysCode] [bigint] IDENTITY(1,1) NOT NULL,",
			"	[cName] [varchar](255) COLLATE Chinese_PRC_CI_AS NOT NULL,",
			"	[cCaption] [varchar](50) COLLATE Chinese_PRC_CI_AS NOT NULL,",
			"	[cType] [varchar](50) COLLATE Chinese_PRC_CI_AS NOT NULL,",
			"	[iLength] [int] NULL,",
			"	[iPrecision] [int] NULL,",
			"	[iScale] [int] NULL,",
			"	[bConstraint] [bit] NOT NULL,",
			"	[bAllowEmpty] [bit] NOT NULL,",
			"	[cMemo] [varchar](1000) COLLATE Chinese_PRC_CI_AS NULL,",
			"	[iOrder] [int] NOT NULL,",
			"	[iTableID] [int] NOT NULL,",
			"	[cCollation] [varchar](100) COLLATE Chinese_PRC_CI_AS NULL,",
			"	[cDefaultValue] [varchar](1000) COLLATE Chinese_PRC_CI_AS NULL,",
			"	[iIdentityIncrement] [varchar](50) COLLATE Chinese_PRC_CI_AS NULL,",
			"	[iIdentitySeed] [varchar](50) COLLATE Chinese_PRC_CI_AS NULL,",
			"	[cIdentityIncrement] [varchar](50) COLLATE Chinese_PRC_CI_AS NULL,",
			"	[cIdentitySeed] [varchar](50) COLLATE Chinese_PRC_CI_AS NULL",
			") ON [PRIMARY]",
			"END",
			"--spliter",
			"SET ANSI_NULLS ON",
			"SET QUOTED_IDENTIFIER ON",
			"IF NOT EXISTS (SELECT * FROM dbo.sysobjects WHERE id = OBJECT_ID(N\'[dbo].[Manager_List" +
				"]\') AND OBJECTPROPERTY(id, N\'IsUserTable\') = 1)",
			"BEGIN",
			"CREATE TABLE [dbo].[Manager_List](",
			"	[iSysCode] [int] IDENTITY(1,1) NOT NULL,",
			"	[cName] [varchar](50) COLLATE Chinese_PRC_CI_AS NOT NULL,",
			"	[cPassword] [varchar](50) COLLATE Chinese_PRC_CI_AS NOT NULL,",
			"	[bUsed] [bit] NOT NULL CONSTRAINT [DF_Manager_List_bUsed]  DEFAULT (1)",
			") ON [PRIMARY]",
			"END",
			"--spliter",
			"--修改注册信息",
			"SET ANSI_NULLS ON",
			"SET QUOTED_IDENTIFIER ON",
			"IF not EXISTS (SELECT * FROM dbo.sysobjects WHERE id = OBJECT_ID(N\'[dbo].[RegisterSN]\'" +
				") AND OBJECTPROPERTY(id, N\'IsUserTable\') = 1)",
			"begin",
			"CREATE TABLE [dbo].[RegisterSN](",
			"	[cName] [varchar](100) COLLATE Chinese_PRC_CI_AS NOT NULL,",
			"	[cSN] [varchar](100) COLLATE Chinese_PRC_CI_AS NOT NULL",
			") ON [PRIMARY]",
			"end",
			"--spliter",
			"if not Exists(select * from syscolumns where id=(select id from sysobjects where name=\'" +
				"Project_list\')",
			"and name=\'cMemo\')",
			"Begin",
			"	alter table Project_list add cMemo text null",
			"end",
			"--spliter",
			"if not Exists(select * from syscolumns where id=(select id from sysobjects where name=\'" +
				"Person_list\')",
			"and name=\'cAccount\')",
			"Begin",
			"	alter table Person_List add cAccount varchar(50) null",
			"end",
			"--spliter",
			"update Person_List set cAccount=cName where (cAccount is Null or cAccount = \'\')",
			"--spliter",
			"if not Exists(select * from Manager_list where cName=\'system\') Begin",
			"	insert into Manager_List(cName, cPassWord, bUsed)",
			"	values(\'System\', \'1409D0078C9A94F1\', 1)",
			"end",
			"--spliter",
			"if not Exists(select * from syscolumns where id=(select id from sysobjects where name=\'" +
				"Project_list\')",
			"and name=\'cCompatibilityLevel\')",
			"Begin",
			"	alter table Project_list add cCompatibilityLevel varchar(50) null",
			"end",
			"--spliter",
			"if not Exists(select * from syscolumns where id=(select id from sysobjects where name=\'" +
				"Project_Table_List\')",
			"and name=\'cOwner\')",
			"Begin",
			"	alter table Project_Table_list add cOwner varchar(50) null",
			"end",
			"--spliter",
			"update Project_Table_list set cOwner=\'dbo\' where cOwner is null or cOwner=\'\'",
			"--spliter",
			"IF EXISTS (SELECT * FROM dbo.sysobjects WHERE id = OBJECT_ID(N\'[dbo].[Archive_LiftOfAll" +
				"]\') AND OBJECTPROPERTY(id, N\'IsView\') = 1)",
			"begin",
			"	drop view [Archive_LiftOfAll]",
			"end",
			"--spliter",
			"SET ANSI_NULLS ON",
			"SET QUOTED_IDENTIFIER ON",
			"IF NOT EXISTS (SELECT * FROM dbo.sysobjects WHERE id = OBJECT_ID(N\'[dbo].[Archive_Lift" +
				"OfAll]\') AND OBJECTPROPERTY(id, N\'IsView\') = 1)",
			"EXEC dbo.sp_executesql @statement = N\'CREATE View [dbo].[Archive_LiftOfAll]",
			"As",
			"	select a.iSysCode, a.cTitle,  a.cContent",
			"		, convert(char(10), a.dDate ,120) as dDate",
			"		, IsNull(convert(varchar(50), a.iTableID),  \'\'\'\') as TableID",
			"		, IsNull(a.iProjectID,d.iSysCode) as iProjectID",
			"		, IsNull(c.cProjectName, d.cProjectName) as cProjectName",
			"		, IsNull(b.cName, \'\'\'\') as cName, IsNull(b.cCaption, \'\'\'\') as cCaption",
			"		, IsNull(b.cType, \'\'\'\') as cType",
			"	from Archive_List a",
			"	left join Project_Table_List b on a.iTableID=b.iSysCode",
			"	left join Project_List c on a.iProjectID=c.iSysCode",
			"	left join Project_List d on b.iProjectID=d.iSysCode\' ",
			"--spliter",
			"SET ANSI_NULLS ON",
			"SET QUOTED_IDENTIFIER ON",
			"IF EXISTS (SELECT * FROM dbo.sysobjects WHERE id = OBJECT_ID(N\'[dbo].[PersonProject_Lis" +
				"t]\') AND OBJECTPROPERTY(id, N\'IsView\') = 1)",
			"begin",
			"	drop view [PersonProject_List]",
			"end",
			"--spliter",
			"SET ANSI_NULLS ON",
			"SET QUOTED_IDENTIFIER ON",
			"IF NOT EXISTS (SELECT * FROM dbo.sysobjects WHERE id = OBJECT_ID(N\'[dbo].[PersonProject_" +
				"List]\') AND OBJECTPROPERTY(id, N\'IsView\') = 1)",
			"EXEC dbo.sp_executesql @statement = N\'CREATE view [dbo].[PersonProject_List]",
			"as",
			"	select b.iSysCode, a.cProjectName, a.cServer, a.cUserName, a.cPassword, a.cDefaultDatabase,b.bIsDefault,",
			"		IsNull(a.cCompatibilityLevel,\'\'8\'\') as cCompatibilityLevel, b.cKind, b.cAddress, b.iPersonCode, b.iProjectCode, bRead, bWrite, bExport",
			"	from Project_List a, Person_Project_Relationship b",
			"	where a.iSysCode=b.iProjectCode\' ",
			"--spliter",
			"SET ANSI_NULLS ON",
			"SET QUOTED_IDENTIFIER ON",
			"IF EXISTS (SELECT * FROM dbo.sysobjects WHERE id = OBJECT_ID(N\'[dbo].[BackUpDatabase]"+
				"\') AND OBJECTPROPERTY(id,N\'IsProcedure\') = 1)",
			"BEGIN",
			"	drop procedure [BackUpDatabase]",
			"end",
			"--spliter",
			"SET ANSI_NULLS ON",
			"SET QUOTED_IDENTIFIER ON",
			"IF NOT EXISTS (SELECT * FROM dbo.sysobjects WHERE id = OBJECT_ID(N\'[dbo].[BackUpDataba" +
				"se]\') AND OBJECTPROPERTY(id,N\'IsProcedure\') = 1)",
			"BEGIN",
			"EXEC dbo.sp_executesql @statement = N\'/*",
			"	BackUpDatabase \'\'c:\'\',\'\'2005_09_20\'\'",
			"	select * from Backup_list",
			"*/",
			"CREATE Procedure [dbo].[BackUpDatabase]",
			"(",
			"	@AppPath varchar(255),",
			"	@appDate varchar(10)",
			")",
			"AS",
			"	declare @tempName varchar(100)",
			"	Declare @iCount int",
			"	set @tempName=@AppPath + \'\'\\DatabaseDictionary\'\' + @appDate + \'\'.Bak\'\'",
			"	set @iCount = 0",
			"",
			"	BACKUP DATABASE DatabaseDictionary",
			"		TO DISK = @tempName WITH FORMAT,",
			"		NAME = \'\'Full Backup of DatabaseDictionary\'\'",
			"",
			"	select @iCount=count(*) from Backup_List where cBackupPath=@tempName",
			"",
			"	if @iCount = 0 begin",
			"		Insert into Backup_List(cBackupPath)",
			"		Values(@tempName)",
			"	end\' ",
			"END",
			"--spliter"});
			this.lbSQL.Location = new System.Drawing.Point(5, 182);
			this.lbSQL.Name = "lbSQL";
			this.lbSQL.Size = new System.Drawing.Size(84, 28);
			this.lbSQL.TabIndex = 3;
			this.lbSQL.Visible = false;
			// 
			// frmRemoteConnSet
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(403, 245);
			this.Controls.Add(this.lbSQL);
			this.Controls.Add(this.btnClose);
			this.Controls.Add(this.btnSave);
			this.Controls.Add(this.groupBox1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "frmRemoteConnSet";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "服务器连接设置";
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmRemoteConnSet_FormClosing);
			this.Load += new System.EventHandler(this.frmRemoteConnSet_Load);
			this.groupBox1.ResumeLayout(false);
			this.groupBox1.PerformLayout();
			this.ResumeLayout(false);
		}
		#endregion
	}
}
