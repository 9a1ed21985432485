/*
 * Holds process-wide settings and session state as static fields that the rest of the program
 * shares, plus helpers built on them. CreateLocalConnectionString joins the Database_ fields into
 * the connection string that the local connection type reads. ExecuteLocalCommand and
 * RetrieveLocalTable each open their own connection per call and see whatever was set at its last
 * call. Both report failure as false or null instead of throwing. Other helpers create folders
 * under Program Files and look up resource strings by a culture-prefixed key.
 */
namespace DatabaseDictionaryServer
{
    using System;
    using System.IO;
    using System.Resources;
    using System.Threading;

    public class Information
    {
        /// <summary>
        /// Null until some caller assigns it.
        /// </summary>
        public static string[] arrProjectPermission;
        public static string CompanyName = "";
        public static string Database_ConnectionString = "";
        public static string Database_DataSource = "";
        public static string Database_DatabaseName = "";
        public static string Database_UserName = "";
        public static string Database_UserPassword = "";
        public static bool IsRegistered = false;
        public static string LanguageAnotherName = "en_US";
        /// <summary>
        /// Holds DateTime.MinValue until it is set.
        /// </summary>
        public static DateTime LoginDateTime;
        public static ResourceManager MainResources = new ResourceManager(typeof(Properties.MainResource));
        /// <summary>
        /// Evaluated once when the type initializes, after MainResources and LanguageAnotherName
        /// because static initializers run in textual order; with the default it looks up
        /// "en_US_DatabaseConnectError". Changing LanguageAnotherName later leaves this value as it
        /// was.
        /// </summary>
        public static string DatabaseConnectError = MainResources.GetString(LanguageAnotherName + "_DatabaseConnectError");
        public static int PersonCode = 0;
        public static string Product_CurrentDirectory = @"c:\";
        public static string Product_CurrentVersion = "";
        public static string Product_LastVersion = "";
        public static string Product_Name = "SELNEREX";
        public static string Product_Version = "3.2.0.3";
        public static string Project_Database = "";
        public static string Project_Name = "";
        public static int RoleCode = 0;
        public static int iServerCode = 0;
        public static string UserName = "";
        public static string UserPassword = "";

        public static string CheckBackupDirectory()
        {
            // The product folder comes from CheckDirectory, so the Database subfolder always sits
            // under it.
            string currentPath = CheckDirectory();
            if (!Directory.Exists(currentPath + @"\Database"))
            {
                Directory.CreateDirectory(currentPath + @"\Database");
            }
            return currentPath + @"\Database";
        }


        public static string CheckDirectory()
        {
            // With Program Files at "C:\Program Files", the returned path is "C:\Program Files"
            // plus a backslash and Product_Name.
            string currentPath = Environment.GetFolderPath(Environment.SpecialFolder.ProgramFiles);
            if (!Directory.Exists(currentPath + Product_Name))
            {
                // CreateDirectory leaves an existing folder in place, so repeated calls return the
                // same path.
                Directory.CreateDirectory(currentPath + @"\" + Product_Name);
            }
            return (currentPath + @"\" + Product_Name);
        }


        public static string CheckSeverDirectory()
        {
            // Same pattern as the backup folder, but with a "Server" subfolder.
            string currentPath = CheckDirectory();
            if (!Directory.Exists(currentPath + @"\Server"))
            {
                Directory.CreateDirectory(currentPath + @"\Server");
            }
            return (currentPath + @"\Server");
        }

        public static void CreateLocalConnectionString()
        {
            // Not refreshed automatically; call again after changing any Database_ field. With
            // "srv", "sa", "x" and "db" it gives "server=srv;uid=sa;pwd=x;database=db", which the
            // SqlDatabaseConnectionLocal opened next uses.
            Database_ConnectionString = "server=" + Database_DataSource + ";uid=" + Database_UserName + ";pwd=" + Database_UserPassword + ";database=" + Database_DatabaseName;
            SynoRix.Data.SqlClient.SqlDatabaseConnectionLocal.ConnectionString = Database_ConnectionString;
        }

        /// <summary>
        /// Runs one statement with its parameters on the dictionary database; false when the
        /// connection or the statement fails.
        /// </summary>
        public static bool ExecuteLocalCommand(string strSQL, params System.Data.SqlClient.SqlParameter[] parameters)
        {
            try
            {
                SynoRix.Data.SqlClient.SqlDatabaseConnectionLocal dbConnection = new SynoRix.Data.SqlClient.SqlDatabaseConnectionLocal();
                if (!dbConnection.WindowsOpen())
                {
                    return false;
                }
                // The adapter's command is bound to the open connection.
                System.Data.SqlClient.SqlCommand cmdSql = dbConnection.ExecuteAdapter(strSQL).SelectCommand;
                // With no extra arguments, params passes an empty array and AddRange adds nothing.
                // An explicit null array throws, which the catch turns into false.
                cmdSql.Parameters.AddRange(parameters);
                // The affected row count is discarded, so true only means no exception was raised.
                cmdSql.ExecuteNonQuery();
                dbConnection.Close();
                dbConnection.Dispose();
                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Reads the rows of one query with its parameters from the dictionary database; null when
        /// the connection or the query fails.
        /// </summary>
        public static System.Data.DataTable RetrieveLocalTable(string strSQL, params System.Data.SqlClient.SqlParameter[] parameters)
        {
            try
            {
                SynoRix.Data.SqlClient.SqlDatabaseConnectionLocal dbConnection = new SynoRix.Data.SqlClient.SqlDatabaseConnectionLocal();
                if (!dbConnection.WindowsOpen())
                {
                    return null;
                }
                System.Data.SqlClient.SqlDataAdapter daSql = dbConnection.ExecuteAdapter(strSQL);
                // Parameters must be attached before Fill, because Fill runs this select command.
                daSql.SelectCommand.Parameters.AddRange(parameters);
                System.Data.DataTable dtResult = new System.Data.DataTable();
                // Fill loads every returned row into memory; a query with no rows still gives an
                // empty table, not null.
                daSql.Fill(dtResult);
                dbConnection.Close();
                dbConnection.Dispose();
                return dtResult;
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// The ClickOnce version when the program was started network-deployed, else null. Mono's
        /// System.Deployment has no ApplicationDeployment; there the program counts as not deployed.
        /// </summary>
        public static string RetrieveDeploymentVersion()
        {
            try
            {
                // The type check happens inside the called method, so its failure surfaces here,
                // where the catch can see it.
                return RetrieveClickOnceVersion();
            }
            catch (TypeLoadException)
            {
                return null;
            }
        }

        /// <summary>
        /// NoInlining keeps the System.Deployment references in their own method. A missing type
        /// then fails when this method is compiled at the call inside the try, not when the caller
        /// itself is compiled.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private static string RetrieveClickOnceVersion()
        {
            // A program that was not network-deployed gets null, the same as the Mono case.
            if (!System.Deployment.Application.ApplicationDeployment.IsNetworkDeployed)
            {
                return null;
            }
            return System.Deployment.Application.ApplicationDeployment.CurrentDeployment.CurrentVersion.ToString();
        }

        public static string RetrieveStringResource(ResourceManager rmMain, string ResourceName)
        {
            // Culture names use hyphens while resource keys use underscores: under "de-DE" with
            // ResourceName "Title" the key is "de_DE_Title". GetString returns null when the key
            // is absent.
            return rmMain.GetString(Thread.CurrentThread.CurrentUICulture.Name.Replace('-', '_') + "_" + ResourceName);
        }


    }
}
