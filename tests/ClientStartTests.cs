/*
 * Drives the client's start-up end to end against a live dictionary database. ClientFixture builds
 * the data once for the class, and each test shows frmMain or frmLogin and answers its dialogs
 * through Ui.Answer. Logging in and choosing a project fill the static DorbeTor.Information, which
 * the tests then read back. Fixture rows are written by parameterized commands whose parameters
 * are named @p0, @p1 and so on in argument order, and each new row's id is read back with select
 * max(iSysCode).
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml;
using DatabaseDictionaryClient;
using SynoRix.Security.Cryptograhpy;
using Xunit;

namespace Tests
{
    /// <summary>
    /// The dictionary database (made by the 003 install script when missing), three projects on
    /// one project database, a person with one of them and a person with all three, and
    /// RemoteConnSet.xml in the working directory.
    /// </summary>
    public class ClientFixture
    {
        /// <summary>
        /// The first eight hex digits of a new GUID make the account names, and the project names
        /// built from them, differ on every run. This lets the lookups by name find this run's
        /// rows.
        /// </summary>
        public readonly string Account = "client_" + Guid.NewGuid().ToString("N").Substring(0, 8);
        /// <summary>
        /// Assigned in the constructor because it is derived from Account.
        /// </summary>
        public readonly string Account2;
        /// <summary>
        /// Contains a space and single quotes. AddPerson stores it encrypted with
        /// LoginPassword.Encrypt, and the login tests type it in plain text.
        /// </summary>
        public readonly string Password = "pw 'one'";
        public readonly string ProjectDatabase = "ClientStartProj";
        public int PersonCode, PersonCode2, FullProject, ReadProject, HiddenProject;

        public ClientFixture()
        {
            // The dictionary database, installed through the server's own frmDatabaseUpdate.
            Dictionary.Open();
            MakeProjectDatabase();

            // The second person's account is the first one with "b" added.
            Account2 = Account + "b";
            PersonCode = AddPerson(Account);
            PersonCode2 = AddPerson(Account2);
            FullProject = AddProject("Full");
            ReadProject = AddProject("Read");
            HiddenProject = AddProject("Hidden");
            // The install script gives each person's Generator_Option row the code of one of the
            // person's projects, so the person with the option row has one project only.
            Relate(PersonCode, FullProject, true, true, true, true);
            Relate(PersonCode2, FullProject, false, true, true, true);
            Relate(PersonCode2, ReadProject, true, true, false, false);
            Relate(PersonCode2, HiddenProject, false, false, false, false);
            // Gives the Full project one table entry, Customer, captioned "Customers". The
            // generator and export tests use that caption.
            Exec("insert into Project_Table_List(cName, cCaption, iProjectID, cMemo, cType, cScript, cOwner) values('Customer', 'Customers', @p0, '', 'U', '', 'dbo')", FullProject);
            // The 1 and 0 flags choose the export columns. Name, Caption, Type, Length, Precision,
            // Constraint, AllowEmpty, Order, Collation and DefaultValue are on, and Scale, Memo
            // and both identity columns are off. The start test expects arrExportName to be
            // "Order,Name,Caption,Type,Length,Precision,Constraint,AllowEmpty,DefaultValue,Collation".
            Exec("insert into Generator_Option(cCSharpClass, cDatabaseTableInsert, cDatabaseTableUpdate, cDatabaseTableDelete, cDatabaseTableList, iPersonCode, iProjectCode, " +
                "bName, bCaption, bType, bLength, bPrecision, bScale, bConstraint, bAllowEmpty, bMemo, bOrder, bCollation, bDefaultValue, bIdentityIncrement, bIdentitySeed) " +
                "values('@TableName', 'i', 'u', 'd', 'l', @p0, @p1, 1, 1, 1, 1, 1, 0, 1, 1, 0, 1, 1, 1, 0, 0)", PersonCode, FullProject);

            // The child nodes are addressed by position: 0 Name, 1 DataSource, 2 DatabaseName, 3
            // UserName, 4 Password. The password is stored encrypted with Encryption.Encrypt.
            XmlDocument xmldoc = new XmlDocument();
            xmldoc.LoadXml("<RemoteConnSet><Server><Name>DatabaseDictionary</Name><DataSource></DataSource><DatabaseName>DatabaseDictionary</DatabaseName><UserName></UserName><Password></Password></Server></RemoteConnSet>");
            XmlNode server = xmldoc.DocumentElement.FirstChild;
            server.ChildNodes[1].InnerText = StandIn.DataSource;
            server.ChildNodes[3].InnerText = StandIn.Setting("Login");
            server.ChildNodes[4].InnerText = Encryption.Encrypt(StandIn.Setting("Password"), "<REMOTE_CONFIG_KEY>");
            // The relative path writes the file into the current working directory.
            xmldoc.Save("RemoteConnSet.xml");
            // The code templates ship with the program; frmDictionaryObject lists the folder.
            Directory.CreateDirectory(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Template"));
        }

        /// <summary>
        /// The dictionary's connection, as frmMain sets it from RemoteConnSet.xml
        /// </summary>
        public void UseDictionary()
        {
            DorbeTor.Information.Database_DataSource = StandIn.DataSource;
            DorbeTor.Information.Database_Database = "DatabaseDictionary";
            DorbeTor.Information.Database_UserName = StandIn.Setting("Login");
            DorbeTor.Information.Database_UserPassword = StandIn.Setting("Password");
            DorbeTor.Information.CreateLocalConnectionString();
        }

        int AddPerson(string account)
        {
            return Insert("insert into Person_List(cName, cAccount, cPassword, bStatus, iRoleCode) values(@p0, @p1, @p2, 1, 1001)",
                "select max(iSysCode) from Person_List where cAccount = @p1", "Client Tester", account, DatabaseDictionary.LoginPassword.Encrypt(Password));
        }

        /// <summary>
        /// Every project points at the same ProjectDatabase on the same server, with compatibility
        /// level "90" and type 'Sql Server'. Only the name differs.
        /// </summary>
        int AddProject(string name)
        {
            return Insert("insert into Project_List(cProjectName, cServer, cUsername, cPassword, cDefaultDatabase, bIsDefault, cMemo, cCompatibilityLevel, cDatabaseType) " +
                "values(@p0, @p1, @p2, @p3, @p4, 0, 'memo', '90', 'Sql Server')", "select max(iSysCode) from Project_List where cProjectName = @p0",
                name + Account, StandIn.DataSource, StandIn.Setting("Login"), StandIn.Setting("Password"), ProjectDatabase);
        }

        /// <summary>
        /// The values go in parameter order; AddWithValue sends the bools as bit values.
        /// </summary>
        void Relate(int person, int project, bool isDefault, bool read, bool write, bool export)
        {
            Exec("insert into Person_Project_Relationship(iPersonCode, iProjectCode, bIsDefault, bRead, bWrite, bExport) values(@p0, @p1, @p2, @p3, @p4, @p5)",
                person, project, isDefault, read, write, export);
        }

        static SqlConnection Open(string database)
        {
            SqlConnection conn = new SqlConnection(StandIn.ConnectionString(database));
            conn.Open();
            return conn;
        }

        static SqlCommand Command(SqlConnection conn, string sql, object[] values)
        {
            SqlCommand cmd = new SqlCommand(sql, conn);
            for (int i = 0; i < values.Length; i++) cmd.Parameters.AddWithValue("@p" + i, values[i]);
            return cmd;
        }

        /// <summary>
        /// Opens and disposes a fresh connection for every statement.
        /// </summary>
        static void Exec(string sql, params object[] values)
        {
            using (SqlConnection conn = Open("DatabaseDictionary")) Command(conn, sql, values).ExecuteNonQuery();
        }

        /// <summary>
        /// The insert and the select run on separate connections, with the same values for both.
        /// </summary>
        static int Insert(string sql, string select, params object[] values)
        {
            Exec(sql, values);
            using (SqlConnection conn = Open("DatabaseDictionary")) return Convert.ToInt32(Command(conn, select, values).ExecuteScalar());
        }

        /// <summary>
        /// Drops any earlier copy so the database holds exactly one table, one view, one procedure
        /// and one trigger. The start test expects those four in that order in tvServer.
        /// </summary>
        void MakeProjectDatabase()
        {
            using (SqlConnection master = Open("master"))
            {
                new SqlCommand("IF EXISTS (select * from sysdatabases where name = '" + ProjectDatabase + "') DROP DATABASE " + ProjectDatabase, master).ExecuteNonQuery();
                new SqlCommand("CREATE DATABASE " + ProjectDatabase, master).ExecuteNonQuery();
            }
            using (SqlConnection conn = Open(ProjectDatabase))
            {
                new SqlCommand("CREATE TABLE [dbo].[Customer] ([iSysCode] [int] IDENTITY(1,1) NOT NULL, [cName] [varchar](50) NOT NULL, [cCity] [varchar](50) NULL)", conn).ExecuteNonQuery();
                new SqlCommand("CREATE VIEW [dbo].[v_Customer] AS select iSysCode, cName from Customer", conn).ExecuteNonQuery();
                new SqlCommand("CREATE PROCEDURE [dbo].[p_Customer_List] AS select iSysCode, cName, cCity from Customer", conn).ExecuteNonQuery();
                new SqlCommand("CREATE TRIGGER [dbo].[tr_Customer] ON [dbo].[Customer] FOR INSERT AS select 1", conn).ExecuteNonQuery();
            }
        }
    }

    /// <summary>
    /// IClassFixture gives every test here one shared ClientFixture. Because the
    /// DorbeTor.Information fields are static, each test sees whatever the last login set.
    /// </summary>
    public class ClientStartTests : IClassFixture<ClientFixture>
    {
        readonly ClientFixture db;

        public ClientStartTests(ClientFixture fixture)
        {
            db = fixture;
        }

        /// <summary>
        /// Searches child controls recursively. [0] throws when no control has that name.
        /// </summary>
        static T Find<T>(Form form, string name) where T : Control
        {
            return (T)form.Controls.Find(name, true)[0];
        }

        /// <summary>
        /// Reaches non-public members by reflection. GetMethod returns null for an unknown name,
        /// and an exception thrown inside the method arrives wrapped in TargetInvocationException.
        /// </summary>
        static object Call(object target, string method, params object[] args)
        {
            return target.GetType().GetMethod(method, System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Public).Invoke(target, args);
        }

        /// <summary>
        /// Starts frmMain and answers its login (each password in turn) and project choice.
        /// </summary>
        List<string> Start(frmMain main, string account, int project, params string[] passwords)
        {
            // BeginInvoke queues the clicks on the dialog's own message loop. For frmLogin, each
            // password is typed and submitted in the order given, so any wrong passwords should
            // come before the right one.
            return Ui.Answer(() => main.Show(), dialog: f =>
            {
                // Clicked from the dialog's own loop, so the message boxes the clicks open are answered.
                if (f is frmLogin)
                    f.BeginInvoke((Action)(() =>
                    {
                        foreach (string password in passwords)
                        {
                            Find<TextBox>(f, "tbAccount").Text = account;
                            Find<TextBox>(f, "tbPassword").Text = password;
                            Find<Button>(f, "btnLogin").PerformClick();
                        }
                    }));
                else if (f is frmProjectSelect)
                    f.BeginInvoke((Action)(() =>
                    {
                        // SelectedValue takes the project's iSysCode, not its display name.
                        Find<ComboBox>(f, "cmbProject").SelectedValue = project;
                        Find<Button>(f, "btnOK").PerformClick();
                    }));
            });
        }

        [Fact]
        public void StartLogsInChoosesProjectAndListsItsObjects()
        {
            frmMain main = new frmMain();
            List<string> texts = Start(main, db.Account, db.FullProject, db.Password);

            // An empty list means the start-up raised no message.
            Assert.Empty(texts);
            Assert.Equal(db.PersonCode, DorbeTor.Information.Login_UserCode);
            Assert.Equal("Client Tester", DorbeTor.Information.Login_UserName);
            Assert.Equal(db.FullProject, DorbeTor.Information.Project_Code);
            Assert.Equal("Full" + db.Account, DorbeTor.Information.Project_Name);
            Assert.Equal("memo", DorbeTor.Information.Project_Memo);
            Assert.Equal(StandIn.DataSource, DorbeTor.Information.Project_DataSource);
            Assert.Equal(db.ProjectDatabase, DorbeTor.Information.Project_Database);
            Assert.Equal(StandIn.Setting("Password"), DorbeTor.Information.Project_UserPassword);
            Assert.Equal(DorbeTor.Information.DatabaseType.MSSqlServer, DorbeTor.Information.Project_DatabaseType);
            Assert.Equal("90", DorbeTor.Information.Project_Version);
            // This is the export column list chosen by the fixture's Generator_Option flags, in
            // the client's own order.
            Assert.Equal("Order,Name,Caption,Type,Length,Precision,Constraint,AllowEmpty,DefaultValue,Collation", string.Join(",", DorbeTor.Information.arrExportName));
            Assert.True(Directory.Exists(DorbeTor.Information.Product_DictionaryDirectory));
            // The document directory is built from the chosen project's name.
            Assert.EndsWith("Export\\Full" + db.Account + "\\Document", DorbeTor.Information.Product_DocumentDirectory);

            TreeView tvServer = Find<TreeView>(main, "tvServer");
            // Each top node of tvServer groups one object type. The first child of each gives the
            // table, view, procedure and trigger in that order.
            Assert.Equal(new[] { "dbo.Customer", "dbo.v_Customer", "dbo.p_Customer_List", "dbo.tr_Customer" },
                tvServer.Nodes.Cast<TreeNode>().Select(n => n.Nodes[0].Text));
            main.Close();
        }

        [Fact]
        public void PermissionStringCarriesEachReadableProjectsRights()
        {
            frmMain main = new frmMain();
            Start(main, db.Account2, db.ReadProject, db.Password);

            Assert.Equal(db.ReadProject, DorbeTor.Information.Project_Code);
            // The entries have the form code|read|write|export. Hidden is absent because it has no
            // read right, and Full appears even though it is not the default project.
            Assert.Equal(new[] { db.FullProject + "|True|True|True", db.ReadProject + "|True|False|False" }, DorbeTor.Information.arrProjectPermission);
            main.Close();
        }

        [Fact]
        public void WrongPasswordIsRefused()
        {
            // frmLogin is shown here without frmMain, so the dictionary connection is set
            // directly.
            db.UseDictionary();
            // Reset because an earlier test may have left a logged-in user code.
            DorbeTor.Information.Login_UserCode = 0;
            frmLogin login = new frmLogin();
            DialogResult result = DialogResult.None;
            List<string> texts = Ui.Answer(() => result = login.ShowDialog(), dialog: f => f.BeginInvoke((Action)(() =>
            {
                Find<TextBox>(f, "tbAccount").Text = db.Account;
                Find<TextBox>(f, "tbPassword").Text = db.Password + "x";
                Find<Button>(f, "btnLogin").PerformClick();
                // Cancel is clicked after the refused login, so ShowDialog returns Cancel and the
                // user code stays 0.
                Find<Button>(f, "btnCancel").PerformClick();
            })));

            Assert.Equal(new[] { "Account or password is wrong, please try again!" }, texts);
            Assert.Equal(DialogResult.Cancel, result);
            Assert.Equal(0, DorbeTor.Information.Login_UserCode);
        }

        [Fact]
        public void ObjectsOpenOnceSwitchFromWindowMenuAndCloseAll()
        {
            frmMain main = new frmMain();
            Start(main, db.Account, db.FullProject, db.Password);
            TreeView tvServer = Find<TreeView>(main, "tvServer");
            TreeView tvLocal = Find<TreeView>(main, "tvLocal");
            List<string> texts = Ui.Answer(() =>
            {
                // Nodes["U"] is the table group. Opening the same server table twice leaves one
                // window and brings it to the front, so there are two MDI children and the server
                // one is active.
                Call(main, "OpenObject", tvServer, tvServer.Nodes["U"].Nodes[0]);
                Call(main, "OpenObject", tvLocal, tvLocal.Nodes["U"].Nodes[0]);
                Call(main, "OpenObject", tvServer, tvServer.Nodes["U"].Nodes[0]);
            });
            Assert.Empty(texts);
            Assert.Equal(2, main.MdiChildren.Length);
            Assert.Equal("Server Customer Table Information", main.ActiveMdiChild.Text);

            // tsmiDictionaryLocalTable lists the open local table windows by title, and clicking
            // an entry activates that window.
            ToolStripMenuItem tsmiDictionary = (ToolStripMenuItem)main.MainMenuStrip.Items["tsmiDictionary"];
            ToolStripMenuItem tables = (ToolStripMenuItem)tsmiDictionary.DropDownItems["tsmiDictionaryLocalTable"];
            Assert.Equal("Local Customer Table Information", tables.DropDownItems[0].Text);
            tables.DropDownItems[0].PerformClick();
            Assert.Equal("Local Customer Table Information", main.ActiveMdiChild.Text);

            tsmiDictionary.DropDownItems["tsmiCloseAll"].PerformClick();
            Assert.Empty(main.MdiChildren);
            // Once all windows are closed, the window list and Close All are disabled.
            Assert.False(tables.Enabled);
            Assert.False(tsmiDictionary.DropDownItems["tsmiCloseAll"].Enabled);
            main.Close();
        }

        [Fact]
        public void MenusOpenTheirScreens()
        {
            frmMain main = new frmMain();
            Start(main, db.Account, db.FullProject, db.Password);
            List<string> opened = new List<string>();
            List<string> texts = Ui.Answer(() =>
            {
                // Each item is looked up by key across every top-level menu, taking the first menu
                // that has it. First throws if none does.
                foreach (string name in new[] { "tsmiExportDictionary", "tsmiExportArchive", "tsmiDictionaryFiles", "tsmiDocumentFiles", "tsmiTemplate", "tsmiGeneratorOption", "tsmiAbout", "tsmiArchiveManage" })
                    main.MainMenuStrip.Items.Cast<ToolStripMenuItem>().Select(m => m.DropDownItems[name]).First(i => i != null).PerformClick();
            }, dialog: f =>
            {
                // frmExportFiles opens for two menus, so its title tells them apart. Other dialogs
                // are recorded by type name and closed right away.
                opened.Add(f is frmExportFiles ? f.Text : f.GetType().Name);
                f.BeginInvoke((Action)f.Close);
            });

            Assert.Empty(texts);
            // Eight items but seven dialogs: tsmiArchiveManage opens an MDI child, which is
            // checked next.
            Assert.Equal(new[] { "frmExportDictionary", "frmExportArchive", "Dictionary files manage", "Archive files manage", "frmTemplate", "frmGeneratorOption", "frmFlash" }, opened);
            Assert.IsType<frmArchiveManage>(main.ActiveMdiChild);
            main.Close();
        }
    }
}
