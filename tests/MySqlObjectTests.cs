/*
 * Runs the client's object window against a MariaDB project. MySqlFixture builds two databases
 * through MariaDb.Admin, gives the configured login access to both, and points the Full and Read
 * projects at the first one. MySqlObjectTests then drives frmMain and frmDictionaryObject with
 * ObjectTests' helpers and checks imports, record queries, update checks and the connection error.
 */
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using DatabaseDictionaryClient;
using Xunit;

namespace Tests
{
    /// <summary>
    /// The client fixture's persons, with the Full project (and the Read project, under a wrong
    /// password) on a MariaDB database of two tables, one column with a comment, a view and a
    /// procedure; a second database the login can read holds a table of the same name.
    /// </summary>
    public class MySqlFixture : ClientFixture
    {
        /// <summary>
        /// The second database is this name with 2 appended, and both are dropped and recreated on
        /// every fixture build.
        /// </summary>
        public readonly string MySqlDatabase = "dictionary_objects_my";

        public MySqlFixture()
        {
            // The '%' host lets the login connect from any host, as the project does over TCP.
            string login = "'" + MariaDb.Setting("Login") + "'@'%'";
            // ALTER USER after CREATE USER IF NOT EXISTS resets the password even when the login
            // is left from an earlier run.
            MariaDb.Admin(
                "DROP DATABASE IF EXISTS " + MySqlDatabase + "; CREATE DATABASE " + MySqlDatabase + ";\n" +
                "DROP DATABASE IF EXISTS " + MySqlDatabase + "2; CREATE DATABASE " + MySqlDatabase + "2;\n" +
                "CREATE USER IF NOT EXISTS " + login + "; ALTER USER " + login + " IDENTIFIED BY '" + MariaDb.Setting("Password") + "';\n" +
                "GRANT ALL ON " + MySqlDatabase + ".* TO " + login + "; GRANT ALL ON " + MySqlDatabase + "2.* TO " + login + ";\n" +
                "USE " + MySqlDatabase + ";\n" +
                "CREATE TABLE Customer (iCustomerID int NOT NULL AUTO_INCREMENT PRIMARY KEY, cName varchar(50) NOT NULL COMMENT 'Customer name', cCity varchar(30) NULL);\n" +
                "INSERT INTO Customer(cName, cCity) VALUES ('Anne', 'Paris'), ('Bob', 'Rome'), ('Carl', 'Oslo');\n" +
                "CREATE TABLE Invoice (iInvoiceID int NOT NULL, nTotal decimal(12, 2) NULL);\n" +
                "CREATE VIEW v_Customer AS select iCustomerID, cName from Customer;\n" +
                "CREATE PROCEDURE p_Customer_List() select * from Customer;\n" +
                "CREATE TABLE " + MySqlDatabase + "2.Invoice (iInvoiceID int NOT NULL);\n");
            string project = "update Project_List set cServer = @p0, cUsername = @p1, cPassword = @p2, cDefaultDatabase = @p3, cDatabaseType = 'MySql', cCompatibilityLevel = '' where iSysCode = @p4";
            ObjectFixture.Value("DatabaseDictionary", project, MariaDb.Setting("Server"), MariaDb.Setting("Login"), MariaDb.Setting("Password"), MySqlDatabase, FullProject);
            // The Read project gets the password with an extra x, so its connection fails and
            // produces the error the last test expects.
            ObjectFixture.Value("DatabaseDictionary", project, MariaDb.Setting("Server"), MariaDb.Setting("Login"), MariaDb.Setting("Password") + "x", MySqlDatabase, ReadProject);
            // The client fixture's SQL Server object does not belong to this MySQL project.
            ObjectFixture.Value("DatabaseDictionary", "delete from Project_Table_List where iProjectID = @p0", FullProject);
        }
    }

    /// <summary>
    /// frmMain and frmDictionaryObject on a MySQL project.
    /// </summary>
    public class MySqlObjectTests : IClassFixture<MySqlFixture>
    {
        readonly MySqlFixture db;

        public MySqlObjectTests(MySqlFixture fixture)
        {
            db = fixture;
        }

        /// <summary>
        /// Reads one column of the records grid's DataView as strings, in the view's order.
        /// </summary>
        static IEnumerable<string> Rows(frmDictionaryObject form, string column)
        {
            return ((DataView)ObjectTests.Get<DataGridView>(form, "dgvRecord").DataSource).Cast<DataRowView>().Select(r => r[column].ToString());
        }

        [Fact]
        public void ConnectionGivesEmptyForNoRowAndCountsAffectedRows()
        {
            // Connects to the second database, whose Invoice table starts empty.
            SynoRix.Data.MySqlClient.MySqlDatabaseConnection conn = new SynoRix.Data.MySqlClient.MySqlDatabaseConnection();
            Assert.True(conn.WindowsOpen("server=" + MariaDb.Setting("Server") + ";user id=" + MariaDb.Setting("Login") + ";pwd=" + MariaDb.Setting("Password") + ";database=" + db.MySqlDatabase + "2"), conn.Exceptions);
            // A query that matches no row gives an empty string, not null.
            Assert.Equal("", conn.RetrieveFirstCellValue("select iInvoiceID from Invoice where 1 = 0"));
            Assert.Equal("", conn.RetrieveFieldValue("Invoice", "iInvoiceID", "1 = 0"));
            Assert.Equal(2, conn.RetrieveAffectRecordNum("insert into Invoice values (1), (2)"));
            // RetrieveAffectRecordNum also counts the rows a select returns, here the two just
            // inserted.
            Assert.Equal(2, conn.RetrieveAffectRecordNum("select * from Invoice"));
            Assert.Equal(2, conn.RetrieveAffectRecordNum("delete from Invoice"));
            conn.Close();
        }

        [Fact]
        public void ImportTakesTheColumnCommentAsCaption()
        {
            frmMain main = ObjectTests.Start(db, db.Account, db.FullProject);
            TreeView tvServer = ObjectTests.Find<TreeView>(main, "tvServer");
            // Server nodes read database.name, so the name and its dot are cut off before
            // comparing. The list holds the first database's two tables, view and procedure, not
            // the second database's Invoice.
            Assert.Equal(new[] { "Customer", "Invoice", "v_Customer", "p_Customer_List" },
                tvServer.Nodes.Cast<TreeNode>().SelectMany(t => t.Nodes.Cast<TreeNode>()).Select(n => n.Text.Substring(db.MySqlDatabase.Length + 1)));

            // The form is closed and the table reopened from the local list, so the checks read
            // what was stored rather than what the form still holds.
            frmDictionaryObject form = ObjectTests.Import(main, "Customer", db.MySqlDatabase);
            form.Close();
            form = ObjectTests.Open(main, "tvLocal", "U", db.MySqlDatabase + ".Customer");
            Assert.Equal("Customer list", ObjectTests.Get<ToolStripTextBox>(form, "tbTableName").Text);
            // Subitem 2 is the caption and 9 the memo, and on import both take the column comment.
            Assert.Equal(new[] { "Customer name", "Customer name" }, new[] { ObjectTests.Field(form, "cName").SubItems[2].Text, ObjectTests.Field(form, "cName").SubItems[9].Text });
            // A column with no comment gets its name as its caption.
            Assert.Equal("iCustomerID", ObjectTests.Field(form, "iCustomerID").SubItems[2].Text);
            main.Close();
        }

        [Fact]
        public void RecordsAndTheUsersSqlUseLimit()
        {
            frmMain main = ObjectTests.Start(db, db.Account, db.FullProject);
            frmDictionaryObject form = ObjectTests.Open(main, "tvServer", "U", db.MySqlDatabase + ".Customer");
            // A record count of 2 limits the query, so only the first two customers show.
            ObjectTests.Get<ToolStripTextBox>(form, "tsTbRecordCount").Text = "2";

            Assert.Empty(ObjectTests.Click(form, "tsBtnRecordShow"));
            Assert.Equal(new[] { "Anne", "Bob" }, Rows(form, "cName"));
            RichTextBox rtbSQLCustomerize = ObjectTests.Get<RichTextBox>(form, "rtbSQLCustomerize");
            Assert.Empty(ObjectTests.Click(form, "tsBtnSQLCustomerize"));
            // The generated SQL uses backquotes and Limit, MySQL's form, instead of top and
            // brackets.
            Assert.Equal("Select  `iCustomerID`, `cName`, `cCity` from `" + db.MySqlDatabase + "`.`Customer` Limit 2", rtbSQLCustomerize.Text);
            // The unqualified table name works because the connection's default database is the
            // project's.
            rtbSQLCustomerize.Text = "select cCity from Customer where cName = 'Carl'";
            Assert.Empty(ObjectTests.Click(form, "tsbAction"));
            Assert.Equal(new[] { "Oslo" }, Rows(form, "cCity"));
            main.Close();
        }

        [Fact]
        public void CheckForUpdatesFollowsTheProjectDatabase()
        {
            frmMain main = ObjectTests.Start(db, db.Account, db.FullProject);
            frmDictionaryObject form = ObjectTests.Import(main, "Invoice", db.MySqlDatabase);
            // The schema change runs through the admin command, outside the client's connection.
            MariaDb.Admin("ALTER TABLE " + db.MySqlDatabase + ".Invoice ADD cNote varchar(20) NULL COMMENT 'Note';");

            Assert.Equal(new[] { "Invoice list update successfully!" }, ObjectTests.Click(form, "tsmUpdateFromScource"));
            Assert.Equal("Note", ObjectTests.Field(form, "cNote").SubItems[2].Text);

            // The second database keeps a table of that name; the check looks in the project's own.
            MariaDb.Admin("DROP TABLE " + db.MySqlDatabase + ".Invoice;");
            // The confirmation comes first and then the success message. The emptied table still
            // stands in the second database, so a pass here means the check looked only in the
            // project's own.
            Assert.Equal(new[] { "Local Table is not exist, are you sure to delete local Table?", "Local Table delete successfully!" }, ObjectTests.Click(form, "tsmUpdateFromScource"));
            main.Close();
        }

        [Fact]
        public void AWrongPasswordShowsTheConnectionError()
        {
            List<string> texts = new List<string>();
            // With the wrong password, the start shows the connection error and leaves the server
            // tree with no objects.
            frmMain main = ObjectTests.Start(db, db.Account2, db.ReadProject, texts);

            Assert.Equal(new[] { "Database Connection Error!" }, texts);
            Assert.Empty(ObjectTests.Find<TreeView>(main, "tvServer").Nodes.Cast<TreeNode>().SelectMany(t => t.Nodes.Cast<TreeNode>()));
            main.Close();
        }
    }
}
