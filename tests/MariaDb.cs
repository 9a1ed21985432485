using System;
using System.Diagnostics;
using System.IO;
using System.Text.RegularExpressions;

namespace Tests
{
    /// <summary>
    /// The MariaDB server the MySQL project tests use, from tests/mariadb.json: Server and the
    /// Login/Password the project connects with over TCP; Admin is the command line that runs SQL
    /// as the server's administrator (root on the local socket), which makes the database and the login.
    /// MARIADB_SERVER, MARIADB_LOGIN, MARIADB_PASSWORD and MARIADB_ADMIN override the file.
    /// </summary>
    public static class MariaDb
    {
        static readonly string settings = File.ReadAllText(Path.Combine(StandIn.Root, "tests", "mariadb.json"));

        public static string Setting(string name)
        {
            string env = Environment.GetEnvironmentVariable("MARIADB_" + name.ToUpper());
            return env ?? Regex.Match(settings, "\"" + name + "\"\\s*:\\s*\"?([^\",\\r\\n]*)").Groups[1].Value.Trim();
        }

        /// <summary>
        /// Runs SQL through the Admin command, its statements on standard input.
        /// </summary>
        public static void Admin(string sql)
        {
            string[] command = Setting("Admin").Split(new[] { ' ' }, 2);
            ProcessStartInfo start = new ProcessStartInfo(command[0], command.Length > 1 ? command[1] : "");
            start.UseShellExecute = false;
            start.RedirectStandardInput = true;
            start.RedirectStandardError = true;
            using (Process admin = Process.Start(start))
            {
                admin.StandardInput.Write(sql);
                admin.StandardInput.Close();
                string error = admin.StandardError.ReadToEnd();
                admin.WaitForExit();
                if (admin.ExitCode != 0) throw new InvalidOperationException(error);
            }
        }
    }
}
