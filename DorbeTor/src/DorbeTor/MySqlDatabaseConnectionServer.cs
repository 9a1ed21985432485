/*
 * Connects to the current project's MySQL server. The constructor copies the connection string and
 * default database from Information, so each new instance targets whichever project is selected at
 * that moment.
 */
using SynoRix.Data.MySqlClient;
using SynoRix.Data.SqlClient;

namespace DorbeTor
{
    /// <summary>
    /// 服务器MySQL数据库连接
    /// </summary>
    public class MySqlDatabaseConnectionServer : MySqlDatabaseConnection
    {
        /// <summary>
        /// 构造实例
        /// </summary>
        public MySqlDatabaseConnectionServer()
            : base()
        {
            base.ConnectionString = Information.Project_ConnectionString();
            base.DefaultDatabase = Information.Project_Database;
        }

        public void Main()
        {

        }
    }
}
