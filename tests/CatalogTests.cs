/*
 * Checks that DorbeTor's server field catalog reads a SQL Server table and a view correctly in
 * both the "80" and "90" forms of its query. The static constructor builds the CatalogProject
 * database once, before any test in the class runs. Fields then points DorbeTor.Information's
 * project settings at that database and turns each catalog row into a DataField keyed by column
 * name. The theory compares those DataFields column by column.
 */
using System.Collections.Generic;
using System.Data.SqlClient;
using DorbeTor;
using SynoRix.Data.SqlClient;
using Xunit;

namespace Tests
{
    /// <summary>
    /// A SQL Server project database read through DorbeTor's own catalog SQL, in the 2000 ("80") and 2005 ("90") forms.
    /// </summary>
    public class CatalogTests
    {
        /// <summary>
        /// Runs once per test run. It rebuilds Orders and its view from scratch each time, so the
        /// assertions always see the same identity, lengths, defaults and description.
        /// </summary>
        static CatalogTests()
        {
            SqlDatabaseConnection master = new SqlDatabaseConnection();
            Assert.True(master.WindowsOpen(StandIn.ConnectionString("master")), master.Exceptions);
            // The database itself is only created when missing; its contents are replaced below.
            master.ExecuteSQL("IF NOT EXISTS (select * from sysdatabases where name = 'CatalogProject') CREATE DATABASE CatalogProject");
            master.Close();
            SqlDatabaseConnection conn = new SqlDatabaseConnection();
            Assert.True(conn.WindowsOpen(StandIn.ConnectionString("CatalogProject")), conn.Exceptions);
            // The view selects from Orders, so it is dropped before the table and created after
            // it.
            conn.ExecuteSQL("IF EXISTS (select * from dbo.sysobjects where id = OBJECT_ID(N'[dbo].[OrderCities]')) DROP VIEW [dbo].[OrderCities]");
            conn.ExecuteSQL("IF EXISTS (select * from dbo.sysobjects where id = OBJECT_ID(N'[dbo].[Orders]')) DROP TABLE [dbo].[Orders]");
            // The identity starts at 100 and steps by 5, cCity has a named default 'Paris', and
            // nAmount has an unnamed default 0. The test reads all three back.
            Assert.True(conn.ExecuteSQL("CREATE TABLE [dbo].[Orders] ([iOrderID] [int] IDENTITY (100, 5) NOT NULL, [cCity] [nvarchar] (40) NULL CONSTRAINT [DF_Orders_cCity] DEFAULT ('Paris'), [nAmount] [decimal] (10, 2) NOT NULL DEFAULT (0))"), conn.Exceptions);
            Assert.True(conn.ExecuteSQL("CREATE VIEW [dbo].[OrderCities] AS select iOrderID, cCity, nAmount * 2 as nDouble from Orders"), conn.Exceptions);
            // Attaches an MS_Description extended property to cCity only, so the test can tell a
            // described column from one without a description.
            Assert.True(conn.ExecuteSQL("EXEC sp_addextendedproperty N'MS_Description', N'City of delivery', N'user', N'dbo', N'table', N'Orders', N'column', N'cCity'"), conn.Exceptions);
            conn.Close();
        }

        /// <summary>
        /// Writes to the static DorbeTor.Information settings, so each call replaces the project
        /// the previous call set. Project_Version picks the catalog SQL form that
        /// RetrieveServerDataFieldSql builds.
        /// </summary>
        static Dictionary<string, DataField> Fields(string version, string table)
        {
            Information.Project_DatabaseType = Information.DatabaseType.MSSqlServer;
            Information.Project_Version = version;
            Information.Project_DataSource = StandIn.DataSource;
            Information.Project_UserName = StandIn.Setting("Login");
            Information.Project_UserPassword = StandIn.Setting("Password");
            Information.Project_Database = "CatalogProject";
            // WindowsOpen is called without arguments and opens the project set just above in
            // Information.
            SqlDatabaseConnectionServer conn = new SqlDatabaseConnectionServer();
            Assert.True(conn.WindowsOpen(), conn.Exceptions);
            Dictionary<string, DataField> fields = new Dictionary<string, DataField>();
            SqlDataReader reader = conn.ExecuteReader(DataField.RetrieveServerDataFieldSql("", table));
            while (reader.Read())
            {
                DataField field = CommonInfo.RetrieveFieldObject(reader);
                // Each column name becomes a key. A name returned twice would make Add throw.
                fields.Add(field.Name, field);
            }
            reader.Close();
            conn.Close();
            return fields;
        }

        /// <summary>
        /// Runs once with "80" and once with "90", against the same database.
        /// </summary>
        [Theory]
        [InlineData("80")]
        [InlineData("90")]
        public void TableFieldsComeWithLengthsIdentityAndDefaults(string version)
        {
            Dictionary<string, DataField> fields = Fields(version, "Orders");
            Assert.Equal(3, fields.Count);
            Assert.Equal("int", fields["iOrderID"].Type);
            // Identity increment and seed come back as strings ("5" and "100"), and a non-identity
            // column gets "" rather than null.
            Assert.Equal("5", fields["iOrderID"].IdentityIncrement);
            Assert.Equal("100", fields["iOrderID"].IdentitySeed);
            Assert.False(fields["iOrderID"].AllowEmpty);
            Assert.Equal("nvarchar", fields["cCity"].Type);
            Assert.Equal(40, fields["cCity"].Length);
            // The default comes back as plain text: the ('Paris') in the table definition is read
            // as "Paris".
            Assert.Equal("Paris", fields["cCity"].DefaultValue);
            Assert.Equal("", fields["cCity"].IdentitySeed);
            Assert.Equal(10, fields["nAmount"].Precision);
            Assert.Equal(2, fields["nAmount"].Scale);
            // With "80", a column's caption is its MS_Description, or the column name when it has
            // none. With "90", captions stay empty.
            Assert.Equal(version == "80" ? "City of delivery" : "", fields["cCity"].Caption);
            Assert.Equal(version == "80" ? "iOrderID" : "", fields["iOrderID"].Caption);

            // The view's columns carry the type and length of the Orders columns they select.
            Dictionary<string, DataField> view = Fields(version, "OrderCities");
            Assert.Equal("nvarchar", view["cCity"].Type);
            Assert.Equal(40, view["cCity"].Length);
            Assert.Equal("int", view["iOrderID"].Type);
        }
    }
}
