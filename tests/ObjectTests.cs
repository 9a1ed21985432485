/*
 * Builds a SQL Server project database and drives frmDictionaryObject through frmMain to import,
 * edit, re-check and query its tables. ObjectFixture recreates ObjectsProj with four tables and
 * points the Full and Read projects at it; Sql and Value run statements against any named
 * database. The static helpers reach private fields and handlers by reflection, log in through
 * Start and open objects as a double-click does. MySqlObjectTests reuses them too. Tests that
 * change the schema each work on their own table, Items, Gone or Shape, so they do not disturb one
 * another.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DatabaseDictionaryClient;
using Xunit;

namespace Tests
{
    /// <summary>
    /// The client fixture's persons and projects, with the Full and Read projects on a SQL Server
    /// project database of their own holding the tables the object window works on.
    /// </summary>
    public class ObjectFixture : ClientFixture
    {
        public readonly string ObjectDatabase = "ObjectsProj";

        public ObjectFixture()
        {
            // This runs in master so the database can be dropped and recreated, giving every
            // fixture build an empty start.
            Sql("master", "IF EXISTS (select * from sysdatabases where name = '" + ObjectDatabase + "') DROP DATABASE " + ObjectDatabase, "CREATE DATABASE " + ObjectDatabase);
            // Gone and Shape exist only to be dropped or replaced by the update-check tests.
            // Orders' two rows feed the record and SQL tests.
            Sql(ObjectDatabase,
                "CREATE TABLE [dbo].[Orders] ([iOrderID] [int] IDENTITY(1,1) NOT NULL, [cCustomer] [varchar](50) NOT NULL, [nAmount] [decimal](10, 2) NULL)",
                "insert into Orders(cCustomer, nAmount) values('Anne', 12.5)",
                "insert into Orders(cCustomer, nAmount) values('Bob', 7)",
                "CREATE TABLE [dbo].[Items] ([iItemID] [int] NOT NULL)",
                "CREATE TABLE [dbo].[Gone] ([iGoneID] [int] NOT NULL)",
                "CREATE TABLE [dbo].[Shape] ([iShapeID] [int] NOT NULL)");
            Value("DatabaseDictionary", "update Project_List set cDefaultDatabase = @p0 where iSysCode in (@p1, @p2)", ObjectDatabase, FullProject, ReadProject);
        }

        public static void Sql(string database, params string[] statements)
        {
            using (SqlConnection conn = new SqlConnection(StandIn.ConnectionString(database)))
            {
                conn.Open();
                // Statements run in order, one command each, on a single connection. The first one
                // that fails throws and the rest are skipped.
                foreach (string statement in statements) new SqlCommand(statement, conn).ExecuteNonQuery();
            }
        }

        public static object Value(string database, string sql, params object[] values)
        {
            using (SqlConnection conn = new SqlConnection(StandIn.ConnectionString(database)))
            {
                conn.Open();
                SqlCommand cmd = new SqlCommand(sql, conn);
                // Values bind in order to @p0, @p1 and so on, so two values fill @p0 and @p1, and
                // the SQL has to use those names.
                for (int i = 0; i < values.Length; i++) cmd.Parameters.AddWithValue("@p" + i, values[i]);
                // Only the first cell of the first row is returned; updates and deletes, which
                // return no rows, give null.
                return cmd.ExecuteScalar();
            }
        }
    }

    /// <summary>
    /// frmDictionaryObject opened from frmMain's lists: import, edit, check for updates, records and SQL.
    /// </summary>
    public class ObjectTests : IClassFixture<ObjectFixture>
    {
        readonly ObjectFixture db;

        public ObjectTests(ObjectFixture fixture)
        {
            db = fixture;
        }

        internal static T Get<T>(object form, string name)
        {
            // Reads a field by name whatever its access. A wrong name makes GetField return null,
            // and the call then fails with a NullReferenceException.
            return (T)form.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(form);
        }

        internal static void Call(object target, string method, params object[] args)
        {
            // Invokes a method by name, private or public; args must match its parameters.
            target.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).Invoke(target, args);
        }

        internal static T Find<T>(Form form, string name) where T : Control
        {
            // Searches child controls at every depth and takes the first match; with no match the
            // index throws.
            return (T)form.Controls.Find(name, true)[0];
        }

        /// <summary>
        /// Starts frmMain, logs in and picks the project; texts gets the messages the start shows.
        /// </summary>
        internal static frmMain Start(ClientFixture db, string account, int project, List<string> texts = null)
        {
            frmMain main = new frmMain();
            // The dialog callback handles the login form by filling it and logging in, and any
            // other dialog by choosing the project. BeginInvoke queues the filling until the
            // dialog is up and pumping messages.
            List<string> shown = Ui.Answer(() => main.Show(), dialog: f => f.BeginInvoke((Action)(() =>
            {
                if (f is frmLogin)
                {
                    Find<TextBox>(f, "tbAccount").Text = account;
                    Find<TextBox>(f, "tbPassword").Text = db.Password;
                    Find<Button>(f, "btnLogin").PerformClick();
                }
                else
                {
                    // SelectedValue chooses the project by its id.
                    Find<ComboBox>(f, "cmbProject").SelectedValue = project;
                    Find<Button>(f, "btnOK").PerformClick();
                }
            })));
            // The shown messages are passed on only when the caller gives a list.
            if (texts != null) texts.AddRange(shown);
            return main;
        }

        frmMain Start(string account, int project)
        {
            return Start(db, account, project);
        }

        /// <summary>
        /// Opens "owner.name" from the server or local list, as a double-click does.
        /// </summary>
        internal static frmDictionaryObject Open(frmMain main, string list, string type, string node)
        {
            TreeView tv = Find<TreeView>(main, list);
            // tv.Nodes[type] finds the group node by key, U for tables, and OpenObject gets the
            // child whose text is owner.name.
            Call(main, "OpenObject", tv, tv.Nodes[type].Nodes.Cast<TreeNode>().First(n => n.Text == node));
            // The opened window is taken as frmMain's active MDI child.
            return (frmDictionaryObject)main.ActiveMdiChild;
        }

        internal static ListViewItem Field(frmDictionaryObject form, string name)
        {
            // Subitem 1 holds the column name, and the first match is taken.
            return Get<ListView>(form, "lvField").Items.Cast<ListViewItem>().First(i => i.SubItems[1].Text == name);
        }

        /// <summary>
        /// Double-clicks a field and saves caption and memo in frmDictionaryField.
        /// </summary>
        internal static void EditField(frmDictionaryObject form, string name, string caption, string memo)
        {
            Field(form, name).Selected = true;
            // The double-click opens frmDictionaryField, which the callback fills and saves.
            Ui.Answer(() => Call(form, "lvField_DoubleClick", form, EventArgs.Empty), dialog: f => f.BeginInvoke((Action)(() =>
            {
                Find<TextBox>(f, "tbCaption").Text = caption;
                Find<TextBox>(f, "tbMemo").Text = memo;
                Find<Button>(f, "btnSave").PerformClick();
            })));
        }

        internal static List<string> Click(frmDictionaryObject form, string button, Func<string, DialogResult> answer = null)
        {
            // answer, when given, chooses the reply to each message by its text; the returned list
            // holds the texts shown.
            return Ui.Answer(() => Get<ToolStripItem>(form, button).PerformClick(), answer);
        }

        /// <summary>
        /// Opens the server table, gives it a description and imports it.
        /// </summary>
        internal static frmDictionaryObject Import(frmMain main, string table, string owner = "dbo")
        {
            frmDictionaryObject form = Open(main, "tvServer", "U", owner + "." + table);
            // The description is the table name plus " list", so Items gives "Items list", which
            // the later update messages echo.
            Get<ToolStripTextBox>(form, "tbTableName").Text = table + " list";
            Assert.Equal(new[] { "Table add successfully!" }, Click(form, "tsSaveToDictionary"));
            return form;
        }

        [Fact]
        public void ImportThenModifyThenReopen()
        {
            frmMain main = Start(db.Account, db.FullProject);
            frmDictionaryObject form = Open(main, "tvServer", "U", "dbo.Orders");
            Get<ToolStripTextBox>(form, "tbTableName").Text = "Orders of customers";
            EditField(form, "cCustomer", "Customer's name", "Who ordered");
            // The first save inserts the table; the window then becomes the local object, as its
            // title shows.
            Assert.Equal(new[] { "Table add successfully!" }, Click(form, "tsSaveToDictionary"));

            Assert.Equal("Local Orders Table Information", form.Text);
            Assert.Contains("dbo.Orders", Find<TreeView>(main, "tvLocal").Nodes["U"].Nodes.Cast<TreeNode>().Select(n => n.Text));
            ToolStripMenuItem tsmiDictionary = (ToolStripMenuItem)main.MainMenuStrip.Items["tsmiDictionary"];
            // The opened window is also listed under the Dictionary menu's local table item.
            Assert.Equal("Local Orders Table Information", ((ToolStripMenuItem)tsmiDictionary.DropDownItems["tsmiDictionaryLocalTable"]).DropDownItems[0].Text);

            Get<TextBox>(form, "tbMemo").Text = "Orders memo";
            // A memo with quotes checks that they are stored without breaking the SQL.
            EditField(form, "nAmount", "Amount", "With 'quotes'");
            // A second save on the same form edits the stored table instead of adding it again.
            Assert.Equal(new[] { "Table field edit successfully!" }, Click(form, "tsSaveToDictionary"));
            form.Close();

            form = Open(main, "tvLocal", "U", "dbo.Orders");
            Assert.Equal("Orders of customers", Get<ToolStripTextBox>(form, "tbTableName").Text);
            Assert.Equal("Orders memo", Get<TextBox>(form, "tbMemo").Text);
            Assert.Equal(new[] { "Customer's name", "Who ordered" }, new[] { Field(form, "cCustomer").SubItems[2].Text, Field(form, "cCustomer").SubItems[9].Text });
            Assert.Equal(new[] { "Amount", "With 'quotes'" }, new[] { Field(form, "nAmount").SubItems[2].Text, Field(form, "nAmount").SubItems[9].Text });
            Assert.Equal(new[] { "1", "1" }, new[] { Field(form, "iOrderID").SubItems[12].Text, Field(form, "iOrderID").SubItems[13].Text });
            main.Close();
        }

        [Fact]
        public void CheckForUpdatesBringsInAnAddedColumn()
        {
            frmMain main = Start(db.Account, db.FullProject);
            frmDictionaryObject form = Import(main, "Items");
            // The column is added outside the client, after the import.
            ObjectFixture.Sql(db.ObjectDatabase, "ALTER TABLE Items ADD cLabel varchar(20) NULL");

            Assert.Equal(new[] { "Items list update successfully!" }, Click(form, "tsmUpdateFromScource"));
            // The new column comes after the existing one.
            Assert.Equal(new[] { "iItemID", "cLabel" }, Get<ListView>(form, "lvField").Items.Cast<ListViewItem>().Select(i => i.SubItems[1].Text));
            Assert.Equal("varchar", Field(form, "cLabel").SubItems[3].Text);

            // A caption with a quote is saved and the check is run twice. The second message shows
            // the stored caption, quote included, is kept.
            Get<ToolStripTextBox>(form, "tbTableName").Text = "Items' list";
            Assert.Equal(new[] { "Table field edit successfully!" }, Click(form, "tsSaveToDictionary"));
            Click(form, "tsmUpdateFromScource");
            Assert.Equal(new[] { "Items' list update successfully!" }, Click(form, "tsmUpdateFromScource"));
            Assert.Equal("Items' list", ObjectFixture.Value("DatabaseDictionary", "select cCaption from Project_Table_List where cName = 'Items' and iProjectID = @p0", db.FullProject));
            main.Close();
        }

        [Fact]
        public void CheckForUpdatesDeletesADroppedTable()
        {
            frmMain main = Start(db.Account, db.FullProject);
            frmDictionaryObject form = Import(main, "Gone");
            ObjectFixture.Sql(db.ObjectDatabase, "DROP TABLE Gone");

            // Confirming deletes the local record and closes the form.
            Assert.Equal(new[] { "Local Table is not exist, are you sure to delete local Table?", "Local Table delete successfully!" }, Click(form, "tsmUpdateFromScource"));
            Assert.True(form.IsDisposed);
            Assert.Equal(0, Convert.ToInt32(ObjectFixture.Value("DatabaseDictionary", "select count(*) from Project_Table_List where cName = 'Gone' and iProjectID = @p0", db.FullProject)));
            main.Close();
        }

        [Fact]
        public void CheckForUpdatesChangesTheType()
        {
            frmMain main = Start(db.Account, db.FullProject);
            frmDictionaryObject form = Import(main, "Shape");
            // Shape is dropped and its name reused for a view over a new table, so the same name
            // now refers to a view.
            ObjectFixture.Sql(db.ObjectDatabase, "DROP TABLE Shape", "CREATE TABLE ShapeBase ([iShapeID] [int] NOT NULL)");
            ObjectFixture.Sql(db.ObjectDatabase, "CREATE VIEW Shape AS select iShapeID from ShapeBase where 'a' = 'a'");

            List<string> texts = Click(form, "tsmUpdateFromScource");
            // Three messages: the type-change question, its result and the usual update note.
            Assert.Equal(new[] { "Object Shape's type had been changed,change local dictionary or not?", "type changed successfully", "Shape list update successfully!" }, texts);
            Assert.Equal("Local Shape View Information", form.Text);
            Assert.Equal("V", ObjectFixture.Value("DatabaseDictionary", "select cType from Project_Table_List where cName = 'Shape' and iProjectID = @p0", db.FullProject));
            // The stored script is the view's definition.
            Assert.Contains("where 'a' = 'a'", (string)ObjectFixture.Value("DatabaseDictionary", "select cScript from Project_Table_List where cName = 'Shape' and iProjectID = @p0", db.FullProject));
            main.Close();
        }

        [Fact]
        public void RecordsShowTheFirstRows()
        {
            frmMain main = Start(db.Account, db.FullProject);
            frmDictionaryObject form = Open(main, "tvServer", "U", "dbo.Orders");
            // A record count of 1 keeps only the first row, Anne.
            Get<ToolStripTextBox>(form, "tsTbRecordCount").Text = "1";

            Assert.Empty(Click(form, "tsBtnRecordShow"));
            System.Data.DataView records = (System.Data.DataView)Get<DataGridView>(form, "dgvRecord").DataSource;
            Assert.Equal("Anne", Assert.Single(records.Cast<System.Data.DataRowView>())["cCustomer"]);
            main.Close();
        }

        [Fact]
        public void CustomizedSqlRunsAndCopies()
        {
            frmMain main = Start(db.Account, db.FullProject);
            frmDictionaryObject form = Open(main, "tvServer", "U", "dbo.Orders");
            RichTextBox rtbSQLCustomerize = Get<RichTextBox>(form, "rtbSQLCustomerize");

            Assert.Empty(Click(form, "tsBtnSQLCustomerize"));
            // No count is set here, and the generated query reads top 20 with bracketed names.
            Assert.Equal("Select top 20 [iOrderID], [cCustomer], [nAmount] from [dbo].[Orders]", rtbSQLCustomerize.Text);
            rtbSQLCustomerize.Text = "select cCustomer, nAmount * 2 as nDouble from Orders order by cCustomer";
            Assert.Empty(Click(form, "tsbAction"));
            // Ordered by customer, Anne comes first, and her 12.5 doubled is 25.
            Assert.Equal(25m, ((System.Data.DataView)Get<DataGridView>(form, "dgvRecord").DataSource)[0]["nDouble"]);
            Assert.Empty(Click(form, "tsbCopy"));
            // Copy puts the SQL text on the clipboard.
            Assert.Equal(rtbSQLCustomerize.Text, Clipboard.GetText());
            main.Close();
        }

        [Fact]
        public void ActionShowsTheErrorOfMisspeltSql()
        {
            frmMain main = Start(db.Account, db.FullProject);
            frmDictionaryObject form = Open(main, "tvServer", "U", "dbo.Orders");
            Get<RichTextBox>(form, "rtbSQLCustomerize").Text = "select cCustomr from Orders";

            List<string> texts = Click(form, "tsbAction");
            // The message joins a fixed prefix with SQL Server's error text.
            Assert.StartsWith("Action failed!Invalid column name 'cCustomr'.", Assert.Single(texts));
            main.Close();
        }

        [Fact]
        public void WithoutWritePermissionSaveStaysOff()
        {
            frmMain main = Start(db.Account2, db.ReadProject);
            frmDictionaryObject form = Open(main, "tvServer", "U", "dbo.Orders");

            // Account2 on the Read project gets both save and update disabled.
            Assert.False(Get<ToolStripItem>(form, "tsSaveToDictionary").Enabled);
            Assert.False(Get<ToolStripItem>(form, "tsmUpdateFromScource").Enabled);
            main.Close();
        }
    }
}
