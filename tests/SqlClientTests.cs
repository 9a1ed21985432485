/*
 * Runs the SqlDatabaseConnection classes against the SQL Server named by StandIn.ConnectionString.
 * Calls report failure by returning false and leaving a message in Exceptions, which the tests
 * check or pass to Assert as the failure text. FreshTable makes sure the SqlClientTest database
 * exists, then drops and recreates Person_List so each test starts with an empty table. All the
 * tests share that one table, so they depend on the assembly-wide CollectionBehavior that turns
 * off parallel runs.
 */
using System.Collections;
using System.Data;
using SynoRix.Data.SqlClient;
using Xunit;

namespace Tests
{
    public class SqlClientTests
    {
        static SqlDatabaseConnection Open(string database)
        {
            SqlDatabaseConnection conn = new SqlDatabaseConnection();
            // The second argument is Assert's failure message, so a failed login shows the text
            // from Exceptions.
            Assert.True(conn.WindowsOpen(StandIn.ConnectionString(database)), conn.Exceptions);
            return conn;
        }

        static SqlDatabaseConnection FreshTable()
        {
            SqlDatabaseConnection master = Open("master");
            // The database is created through master because SqlClientTest may not exist yet; IF
            // NOT EXISTS makes this a no-op on later runs.
            Assert.True(master.ExecuteSQL("IF NOT EXISTS (select * from sysdatabases where name = 'SqlClientTest') CREATE DATABASE SqlClientTest"), master.Exceptions);
            master.Close();
            SqlDatabaseConnection conn = Open("SqlClientTest");
            // Recreating the table also resets IDENTITY(1,1), so the first insert after this gets
            // iSysCode 1, as StoredValuesComeBackWithTheirTypes expects.
            conn.ExecuteSQL("IF EXISTS (select * from dbo.sysobjects where id = OBJECT_ID(N'[dbo].[Person_List]')) DROP TABLE [dbo].[Person_List]");
            Assert.True(conn.ExecuteSQL("CREATE TABLE [dbo].[Person_List] ([iSysCode] [int] IDENTITY (1, 1) NOT NULL, [cName] [varchar] (50) NULL, [bStatus] [bit] NULL)"), conn.Exceptions);
            return conn;
        }

        [Fact]
        public void TransactionRollsBackAllStatementsWhenOneFails()
        {
            SqlDatabaseConnection conn = FreshTable();
            ArrayList sql = new ArrayList();
            sql.Add("insert into Person_List(cName, bStatus) values('Anna', 1)");
            // This statement names an unknown column, so the batch fails after the first insert
            // has already run; a count of 0 shows that insert was undone.
            sql.Add("insert into Person_List(cNoSuchColumn) values('Bert')");
            Assert.False(conn.ExecuteTransation(sql));
            Assert.Contains("Invalid column name", conn.Exceptions);
            Assert.Equal("0", conn.RetrieveFirstCellValue("select count(*) from Person_List"));

            // Only the Anna insert is left, so the batch commits and the count becomes 1.
            sql.RemoveAt(1);
            Assert.True(conn.ExecuteTransation(sql), conn.Exceptions);
            Assert.Equal("1", conn.RetrieveFirstCellValue("select count(*) from Person_List"));
            conn.Close();
        }

        [Fact]
        public void StoredValuesComeBackWithTheirTypes()
        {
            SqlDatabaseConnection conn = FreshTable();
            // The doubled quote escapes it in T-SQL, and the read-back checks the value is stored
            // as O'Brien.
            Assert.True(conn.ExecuteSQL("insert into Person_List(cName, bStatus) values('O''Brien', 0)"), conn.Exceptions);
            Assert.Equal("O'Brien", conn.RetrieveFirstCellValue("select top 1 cName from Person_List"));
            DataTable table = conn.ExecuteDataSet("select iSysCode, cName, bStatus from Person_List").Tables[0];
            Assert.Equal(1, table.Rows.Count);
            // Cells keep their column types: the int column comes back as int 1 and the bit column
            // as bool false, so comparing with strings would fail.
            Assert.Equal(1, table.Rows[0]["iSysCode"]);
            Assert.Equal(false, table.Rows[0]["bStatus"]);
            conn.Close();
        }

        [Fact]
        public void NoRowGivesAnEmptyValueInEveryConnectionClass()
        {
            // The setup connection is only needed to reset the table, so it is closed at once and
            // each class below opens its own.
            FreshTable().Close();
            // The filter 1 = 0 matches no row, so each class must give an empty string for the
            // missing cell.
            string cs = StandIn.ConnectionString("SqlClientTest"), noRow = "select cName from Person_List where 1 = 0";
            SqlDatabaseConnection full = Open("SqlClientTest");
            Assert.Equal("", full.RetrieveFirstCellValue(noRow));
            Assert.Equal("", full.RetrieveFieldValue("Person_List", "cName", "1 = 0"));
            full.Close();
            SqlDatabaseConnectionLocal local = new SqlDatabaseConnectionLocal();
            Assert.True(local.WindowsOpen(cs));
            Assert.Equal("", local.RetrieveFirstCellValue(noRow));
            Assert.Equal("", local.RetrieveFieldValue("Person_List", "cName", "1 = 0"));
            local.Close();
            DatabaseDictionary.SqlDatabaseConnection setup = new DatabaseDictionary.SqlDatabaseConnection();
            Assert.True(setup.WindowsOpen(cs));
            Assert.Equal("", setup.RetrieveFirstCellValue(noRow));
            Assert.Equal("", setup.RetrieveFieldValue("Person_List", "cName", "1 = 0"));
            setup.Close();
            DatabaseDictionary.SqlDatabaseConnectionLocal setupLocal = new DatabaseDictionary.SqlDatabaseConnectionLocal();
            Assert.True(setupLocal.WindowsOpen(cs));
            Assert.Equal("", setupLocal.RetrieveFirstCellValue(noRow));
            Assert.Equal("", setupLocal.RetrieveFieldValue("Person_List", "cName", "1 = 0"));
            setupLocal.Close();
        }

        [Fact]
        public void WrongPasswordFailsWithTheMessageInExceptions()
        {
            SqlDatabaseConnection conn = new SqlDatabaseConnection();
            // Same shape as ConnectionString but with pwd=wrong, so the server rejects the login
            // and its message lands in Exceptions.
            string wrong = "server=" + StandIn.DataSource + ";uid=" + StandIn.Setting("Login") + ";pwd=wrong;database=master";
            Assert.False(conn.WindowsOpen(wrong));
            Assert.Contains("Login failed for user", conn.Exceptions);
        }
    }
}
