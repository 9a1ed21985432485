/*
 * Supplies the server address and login for the tests: Root walks up from the test binaries'
 * directory to the folder holding DatabaseDictionary.sln, settings.json is read once beneath it,
 * and Setting prefers an SQLSTANDIN_<NAME> environment variable over the file.
 */
using System;
using System.IO;
using System.Text.RegularExpressions;

namespace Tests
{
    /// <summary>
    /// Where the SQL Server stand-in listens and its login, read from stubs/SqlServer/settings.json.
    /// </summary>
    public static class StandIn
    {
        public static readonly string Root = FindRoot();
        static readonly string settings = File.ReadAllText(Path.Combine(Root, "stubs", "SqlServer", "settings.json"));

        public static string Setting(string name)
        {
            string env = Environment.GetEnvironmentVariable("SQLSTANDIN_" + name.ToUpper());
            // The pattern takes the value after "name": with or without quotes, up to a quote,
            // comma or line break, so "Port": 1433, gives 1433; an absent key gives an empty
            // string.
            return env ?? Regex.Match(settings, "\"" + name + "\"\\s*:\\s*\"?([^\",\\r\\n]*)").Groups[1].Value.Trim();
        }

        public static string DataSource { get { return "127.0.0.1," + Setting("Port"); } }

        public static string ConnectionString(string database)
        {
            return "server=" + DataSource + ";uid=" + Setting("Login") + ";pwd=" + Setting("Password") + ";database=" + database;
        }

        static string FindRoot()
        {
            string dir = AppDomain.CurrentDomain.BaseDirectory;
            while (!File.Exists(Path.Combine(dir, "DatabaseDictionary.sln")))
                dir = Path.GetDirectoryName(dir.TrimEnd(Path.DirectorySeparatorChar));
            return dir;
        }
    }
}
