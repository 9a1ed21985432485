/*
 * Opens the project's target server, taking its connection string and default database from
 * Information's Project settings.
 */
using SynoRix.Data.SqlClient;

namespace DorbeTor
{
    public class SqlDatabaseConnectionServer : SqlDatabaseConnection
    {
        public SqlDatabaseConnectionServer()
        {
            base.ConnectionString = Information.Project_ConnectionString();
            base.DefaultDatabase = Information.Project_Database;
        }

        public void Main()
        {

        }
    }
}
