/*
 * Holds the program's shared settings as public static fields: product, login, project and local
 * database details, plus code-generation options. Other classes such as Exporting read these
 * fields directly, so values must be assigned before use. The class also builds connection strings
 * from those fields and copies a directory tree recursively. It creates on demand a chain of
 * folders under Program Files, each helper returning its path without a trailing backslash.
 */
using System;
using System.Xml.Schema;

using SynoRix.Data;
using SynoRix.Data.SqlClient;

namespace DorbeTor
{
    public class Information
    {
        /// <summary>
        /// Database Type
        /// MSSQLSERVER,MYSQL
        /// </summary>
        public enum DatabaseType { MSSqlServer, MySql };

        /// <summary>
        /// Product Information
        /// </summary>
        public static string Product_Name = "SELNEREX";
        public static string Product_AbbrevitionName = "SELNEREX";
        /// <summary>
        /// Starts empty; this is the text Exporting puts in place of $ProductVersion$.
        /// </summary>
        public static string Product_Version = "";
        public static string Product_UpdateToVersion = "";
        public static string Product_CurrentServerVersion = "";
        public static string Product_CurrentDirectory = @"c:\";
        public static string Product_DocumentDirectory = "";
        public static string Product_DictionaryDirectory = "";

        /// <summary>
        /// Login Information
        /// </summary>
        public static string Login_CompanyName = "Unregistered Company";
        public static bool Login_CompanyRegistered = false;
        public static string Login_UserName = "";
        public static string Login_UserAccount = "";
        public static string Login_UserPassword = "";
        public static int Login_UserCode = 0;
        public static int Login_UserRoleCode = 0;
        /// <summary>
        /// Left at DateTime.MinValue until assigned, as the field has no initializer.
        /// </summary>
        public static DateTime User_LoginDateTime;
        /// <summary>
        /// Project Information
        /// </summary>
        public static int Project_Code = 0;
        public static string Project_Name = "";
        public static string Project_Memo = "";

        public static string Project_DataSource = "";
        public static string Project_Database = "";
        public static string Project_UserName = "";
        public static string Project_UserPassword = "";
        /// <summary>
        /// Default text that Exporting substitutes for $DatabaseServerVersion$.
        /// </summary>
        public static string Project_Version = "80";
        /// <summary>
        /// Chooses which of the two connection string formats Project_ConnectionString builds.
        /// </summary>
        public static DatabaseType Project_DatabaseType = DatabaseType.MSSqlServer;
        /// <summary>
        /// Null until assigned; neither string array in this class has an initializer.
        /// </summary>
        public static string[] arrProjectPermission;

        public static string Database_DataSource = "";
        public static string Database_Database = "";
        public static string Database_UserName = "";
        public static string Database_UserPassword = "";
        public static string Database_ConnectionString = "";

		/*控制代码生成的选项*/
		public static Generator_Option Option = new Generator_Option();


        public static string msg_DBConnetion_Error = "Database Connection Error!";
        public static string[] arrExportName;


        public static void CreateLocalConnectionString()
        {
            // Stores the result in Database_ConnectionString, which is not refreshed when the
            // Database_ fields change later. Call this after setting them; values are concatenated
            // exactly as given.
            Database_ConnectionString = "server=" + Database_DataSource + ";uid=" + Database_UserName + ";pwd=" + Database_UserPassword + ";database=" + Database_Database;
        }
        //获取项目连接字符串
        public static string Project_ConnectionString()
        {
            // An enum value other than the two handled below leaves the string empty.
            string strConn = "";
            if (Project_DatabaseType == DatabaseType.MSSqlServer)
            {
                strConn = "server=" + Project_DataSource + ";uid=" + Project_UserName + ";pwd=" + Project_UserPassword + ";database=" + Project_Database;
            }
            else if (Project_DatabaseType == DatabaseType.MySql)
            {
                // The MySQL form uses "user id" instead of uid and sets a 30-second connect
                // timeout. It also disables Persist Security Info and ends with a semicolon.
                strConn = "Persist Security Info=False;Connect Timeout=30;server=" + Project_DataSource + ";user id=" + Project_UserName + ";pwd=" + Project_UserPassword + ";database=" + Project_Database + ";";
            }

            return strConn;
        }

        /// <summary>
        /// Copies everything under srcPath into aimPath, recursing into each subdirectory with a
        /// target of the same name and overwriting existing files. An empty aimPath throws
        /// IndexOutOfRangeException at the first check, since index -1 is read.
        /// </summary>
        public static void dataBackup(string aimPath, string srcPath) 
        {  
            if (aimPath[aimPath.Length - 1] != System.IO.Path.DirectorySeparatorChar) 
                aimPath += System.IO.Path.DirectorySeparatorChar;

            if (!System.IO.Directory.Exists(aimPath)) 
                System.IO.Directory.CreateDirectory(aimPath);

            // Returns files and directories together; the Directory.Exists test below tells them
            // apart.
            string[] fileList = System.IO.Directory.GetFileSystemEntries(srcPath);

            foreach (string file in fileList) 
            {  
                if (System.IO.Directory.Exists(file))
                   dataBackup(aimPath + System.IO.Path.GetFileName(file), file); 
                else
                   System.IO.File.Copy(file, aimPath + System.IO.Path.GetFileName(file), true);  
            }
        }

        /// <summary>
        /// Builds the product folder as the Program Files path plus a backslash and
        /// Product_AbbrevitionName, creating it if absent. The next three methods build on this
        /// one: CheckExportDirectory yields &lt;ProgramFiles&gt;\&lt;abbreviation&gt;\Client\Export
        /// and creates each missing level.
        /// </summary>
        public static string CheckDirectory()
        {
            string temp = Environment.GetFolderPath(Environment.SpecialFolder.ProgramFiles);
            if (!System.IO.Directory.Exists(temp + @"\" + Information.Product_AbbrevitionName))
            {
                System.IO.Directory.CreateDirectory(temp + @"\" + Information.Product_AbbrevitionName); 
            }
            return temp + @"\" + Information.Product_AbbrevitionName;
        }

        public static string CheckClientDirectory()
        {
            string temp = CheckDirectory();
            if (!System.IO.Directory.Exists(temp + @"\Client"))
            {
                System.IO.Directory.CreateDirectory(temp + @"\Client");
            }
            return temp + @"\Client";
        }

        /// <summary>
        /// Template and Export are sibling folders under Client.
        /// </summary>
        public static string CheckTemplateDirectory()
        {
            string temp = CheckClientDirectory();
            if (!System.IO.Directory.Exists(temp + @"\Template"))
            {
                System.IO.Directory.CreateDirectory(temp + @"\Template");
            }
            return temp + @"\Template";
        }

        public static string CheckExportDirectory()
        {
            string temp = CheckClientDirectory();
            if (!System.IO.Directory.Exists(temp + @"\Export"))
            {
                System.IO.Directory.CreateDirectory(temp + @"\Export");
            }
            return temp + @"\Export";
        }
    }

	
}
