using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Data.OleDb;
using System.Threading;
using System.Xml;

namespace DatabaseDictionary
{
	public partial class frmRemoteConnSet : System.Windows.Forms.Form
	{
		protected bool SystemBusy = false;
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.Button btnSave;
		private System.Windows.Forms.Button btnClose;
		private System.Windows.Forms.TextBox tbPassword;
		private System.Windows.Forms.TextBox tbUsername;
		private System.Windows.Forms.TextBox tbDataSource;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.ListBox lbSQL;

		public frmRemoteConnSet()
		{
			//
			// Windows 窗体设计器支持所必需的
			//
			InitializeComponent();
		}


		//--------------------------------------------------------------------------------------
		// 页面繁忙状态
		//--------------------------------------------------------------------------------------
		private void IsBusy(bool status)
		{
			// Disables both buttons while busy and sets SystemBusy, which FormClosing reads to
			// refuse closing until the setup thread calls IsBusy(false). Called from the setup
			// thread, it changes the buttons on the window's own thread.
			if(InvokeRequired)
			{
				Invoke(new Action<bool>(IsBusy), status);
				return;
			}
			if(status)
			{
				btnSave.Enabled = false;
				btnClose.Enabled = false;
				SystemBusy = true;
			}
			else
			{
				btnSave.Enabled = true;
				btnClose.Enabled = true;
				SystemBusy = false;
			}
		}

		private void btnClose_Click(object sender, System.EventArgs e)
		{
			this.Close();
		}

		private void frmRemoteConnSet_Load(object sender, System.EventArgs e)
		{
		}

		private void btnSave_Click(object sender, System.EventArgs e)
		{
			// Setup runs on a separate thread so the click handler returns at once. IsBackground
			// means the thread won't keep the process alive after the window exits.
			Thread thsql = new Thread(new ThreadStart(SetupSQL));
			thsql.IsBackground = true;
			thsql.Start();
		}

		private void SetupSQL()
		{
			// The setup thread reads the boxes and shows its messages on the window's own thread.
			string dataSource = "", username = "", password = "";
			Invoke(new MethodInvoker(delegate { dataSource = tbDataSource.Text; username = tbUsername.Text; password = tbPassword.Text; }));
			// Checks run before IsBusy(true), so these early returns leave the buttons enabled.
			if(dataSource == "")
			{
				Invoke((MethodInvoker)delegate { MessageBox.Show("请输入数据源！", "安装程序",
					System.Windows.Forms.MessageBoxButtons.OK); });
				return;
			}

			if(username == "")
			{
				Invoke((MethodInvoker)delegate { MessageBox.Show("请输入登录名！", "安装程序",
					System.Windows.Forms.MessageBoxButtons.OK); });
				return;
			}

			IsBusy(true);

			SqlDatabaseConnectionLocal pubDBLocal = new SqlDatabaseConnectionLocal();
			// ConnectionString and DefaultDatabase are set on the type, not on pubDBLocal, so they
			// apply to every SqlDatabaseConnectionLocal. The first connection targets master,
			// because the catalogue database may not exist yet.
			SqlDatabaseConnectionLocal.ConnectionString = "server=" + dataSource
				+ ";uid=" + username + ";pwd=" + password + ";database=master";
			SqlDatabaseConnectionLocal.DefaultDatabase = "master";

			if(!pubDBLocal.WindowsOpen())
			{
				Invoke((MethodInvoker)delegate { MessageBox.Show("连接失败，请重新设置！", "安装程序",
					System.Windows.Forms.MessageBoxButtons.OK); });
				pubDBLocal.Close();
				pubDBLocal.Dispose();

				IsBusy(false);
				return;			
			}
			else
			{
				// Starts true, so a list with no spliter lines reports success.
				bool bCheckOver = true;
				string msqls = "";
				// Returns an empty FilePath when databasedictionary already exists. Otherwise it
				// returns master's file name minus its last 10 characters, e.g.
				// "C:\Data\master.mdf" gives "C:\Data\".
				string sqls = "Declare @FilePath varchar(1000) "
					+ "declare @DataFile varchar(1000) "
					+ "declare @DataLog varchar(1000) "
					+ "Declare @iCount int "

					+ "set @FilePath = '' "
					+ "set @iCount = 0 "
					+ "select @iCount = count(name) from sysdatabases where name='databasedictionary' "
					+ "if @iCount <=0 "
					+ "Begin "
					+ "	select @FilePath = Left(fileName, len(fileName) - 10) from sysdatabases where name = 'master' "
					+ "End "
					+ "select @FilePath as FilePath";

				bool bCreated = false;
				// 检测数据库是否存在
				try
				{
					string sqlback = "";
					SqlDataReader scDataCheck = pubDBLocal.ExecuteReader(sqls);
					string strFilePath = "";

					while(scDataCheck.Read())
					{
						strFilePath = scDataCheck["FilePath"].ToString();
					}
					scDataCheck.Close();
					scDataCheck.Dispose();

					// 数据库不存在时创建
					if (strFilePath != "")
					{
						bCreated = true;
						sqlback = " 	CREATE DATABASE [DatabaseDictionary] ON  PRIMARY " + 
							" 	( NAME = N'DatabaseDictionary_Data', FILENAME = N'" + 
							strFilePath + "DatabaseDictionary_Data.mdf', SIZE = 3612KB , MAXSIZE = UNLIMITED, FILEGROWTH = 10%)" + 
							" 	 LOG ON " + 
							" 	( NAME = N'DatabaseDictionary_Log', FILENAME = N'" + 
							strFilePath + "DatabaseDictionary_Log.ldf' , SIZE = 3840KB , MAXSIZE = UNLIMITED, FILEGROWTH = 10%)" + 
							" 	 COLLATE Chinese_PRC_CI_AS";
						if (!pubDBLocal.ExecuteSQL(sqlback))
						{
							Invoke((MethodInvoker)delegate { MessageBox.Show("数据库创建失败！", "安装程序",
								System.Windows.Forms.MessageBoxButtons.OK); });
							pubDBLocal.Close();
							pubDBLocal.Dispose();
							IsBusy(false);
							return;
						}
					}
				}
				catch
				{
					Invoke((MethodInvoker)delegate { MessageBox.Show("数据库创建失败！", "安装程序",
						System.Windows.Forms.MessageBoxButtons.OK); });
					pubDBLocal.Close();
					pubDBLocal.Dispose();
					IsBusy(false);
					return;
				}

				//先关闭掉连接
				pubDBLocal.Close();
				pubDBLocal.Dispose();

				pubDBLocal = new SqlDatabaseConnectionLocal();
				SqlDatabaseConnectionLocal.ConnectionString = "server=" +
					dataSource
					+ ";uid=" + username + ";pwd=" + password
					+ ";database=DatabaseDictionary";
				SqlDatabaseConnectionLocal.DefaultDatabase = "DatabaseDictionary";

				if(!pubDBLocal.WindowsOpen())
				{
					Invoke((MethodInvoker)delegate { MessageBox.Show("连接失败，请重新设置！", "安装程序",
						System.Windows.Forms.MessageBoxButtons.OK); });
					pubDBLocal.Close();
					pubDBLocal.Dispose();

					IsBusy(false);
					return;
				}

				// Lines of lbSQL are joined with '\r' into one batch, which runs whenever a
				// "--spliter" line is reached (trimmed, any case). Text after the last spliter
				// never runs. The first failing batch stops the loop, and earlier batches stay
				// applied. The scripts use IF NOT EXISTS checks, so running them again is meant to
				// upgrade rather than duplicate. This older script runs only on the database it has
				// just created: on an existing dictionary it would put back its older views, which
				// the server's frmDatabaseUpdate keeps current.
				for(int i=0; bCreated && i<lbSQL.Items.Count; i++)
				{
					sqls = lbSQL.GetItemText(lbSQL.Items[i]) ;
					if(sqls.Trim().ToLower() == "--spliter")
					{
						bCheckOver = pubDBLocal.ExecuteSQL(msqls.Trim());
						if(!bCheckOver)
							break;
						msqls = "";
					}
					else
						msqls += sqls + '\r';
				}

				if(bCheckOver)
				{
					Invoke(new MethodInvoker(SaveConfig));
					Invoke((MethodInvoker)delegate { MessageBox.Show("数据库安装/升级成功！", "安装程序",
						System.Windows.Forms.MessageBoxButtons.OK); });

					IsBusy(false);
				}
				else
				{
					Invoke((MethodInvoker)delegate { MessageBox.Show("数据库安装/升级失败！", "安装程序",
						System.Windows.Forms.MessageBoxButtons.OK); });	

					IsBusy(false);
				}

				pubDBLocal.Close();
				pubDBLocal.Dispose();
			}
		}

		//--------------------------------------------------------------------------------------
		// 保存连接设置
		//--------------------------------------------------------------------------------------
		private void SaveConfig()
		{
			// Writes RemoteConnSet.xml in the working directory, where the programs read it: the
			// children of the first Server element are read by position, 1 to 4 being the data
			// source, database name, user name and encrypted password.
			XmlDocument xmldoc = new XmlDocument();
			XmlElement root = xmldoc.CreateElement("RemoteConnSet");
			XmlElement server = xmldoc.CreateElement("Server");
			string[,] values = {
				{"Name", "DatabaseDictionary"},
				{"DataSource", tbDataSource.Text},
				{"DatabaseName", "DatabaseDictionary"},
				{"UserName", tbUsername.Text},
				{"Password", SynoRix.Security.Cryptograhpy.Encryption.Encrypt(tbPassword.Text, "<REMOTE_CONFIG_KEY>")}};
			for(int i=0; i<values.GetLength(0); i++)
			{
				XmlElement node = xmldoc.CreateElement(values[i, 0]);
				node.InnerText = values[i, 1];
				server.AppendChild(node);
			}
			root.AppendChild(server);
			xmldoc.AppendChild(root);
			xmldoc.Save("RemoteConnSet.xml");
		}

		private void frmRemoteConnSet_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
		{
			// Blocks closing while setup is running.
			if(SystemBusy)
			{
				MessageBox.Show("系统正忙，请稍后再进行关闭操作！", "安装程序",
					System.Windows.Forms.MessageBoxButtons.OK);
				e.Cancel = true;
			}
		}
	}
}
