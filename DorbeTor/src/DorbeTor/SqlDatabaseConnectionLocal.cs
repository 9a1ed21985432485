/*
 * Opens the local project store, taking its connection string and default database from
 * Information's Database settings.
 */
using SynoRix.Data.SqlClient;

namespace DorbeTor
{
    public class SqlDatabaseConnectionLocal : SqlDatabaseConnection
    {
        public SqlDatabaseConnectionLocal()
        {
            base.ConnectionString = Information.Database_ConnectionString;
            base.DefaultDatabase = Information.Database_Database;
        }

        public void Main()
        {

        }
    }
}
