// Stand-in for SQL Server over PostgreSQL: settings and the TCP listener.
// Each accepted connection is one TDS session (Session.cs) with its own PostgreSQL connection.
using System.Net;
using System.Net.Sockets;
using System.Text.Json;

namespace SqlServerStandIn;

sealed class Settings
{
    public string ListenAddress { get; set; } = "127.0.0.1";
    public int Port { get; set; } = 1433;
    public string Login { get; set; } = "sa";
    public string Password { get; set; } = "";
    public string PgHost { get; set; } = "127.0.0.1";
    public int PgPort { get; set; } = 5432;
    public string PgAdminUser { get; set; } = "postgres";
    public string PgBin { get; set; } = "/usr/lib/postgresql/15/bin";
    public string Collation { get; set; } = "Chinese_PRC_CI_AS";
    public string ServerName { get; set; } = "STANDIN";

    public static Settings Load(string path)
    {
        var s = File.Exists(path) ? JsonSerializer.Deserialize<Settings>(File.ReadAllText(path)) : new Settings();
        foreach (var p in typeof(Settings).GetProperties())
        {   // SQLSTANDIN_PORT=1500 and the like override the file
            var env = Environment.GetEnvironmentVariable("SQLSTANDIN_" + p.Name.ToUpperInvariant());
            if (env != null) p.SetValue(s, p.PropertyType == typeof(int) ? int.Parse(env) : env);
        }
        return s;
    }
}

static class Program
{
    public static Settings Settings;

    static void Main(string[] args)
    {
        System.Text.Encoding.RegisterProvider(System.Text.CodePagesEncodingProvider.Instance);
        var path = args.Length > 0 ? args[0] : Path.Combine(AppContext.BaseDirectory, "settings.json");
        Settings = Settings.Load(path);
        // Only one TCP endpoint is offered, while SQL Server can also take clients over named
        // pipes and shared memory.
        var listener = new TcpListener(IPAddress.Parse(Settings.ListenAddress), Settings.Port);
        listener.Start();
        Console.WriteLine($"SQL Server stand-in listening on {Settings.ListenAddress}:{Settings.Port}, PostgreSQL at {Settings.PgHost}:{Settings.PgPort}");
        while (true)
        {
            var client = listener.AcceptTcpClient();
            client.NoDelay = true;
            new Thread(() => new Session(client).Run()) { IsBackground = true }.Start();
        }
    }
}
