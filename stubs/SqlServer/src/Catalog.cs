// Stand-in for SQL Server over PostgreSQL: makes (or refreshes) the stand-in's schemas in a
// database the first time a session opens it; see catalog.sql.
using System.Security.Cryptography;
using System.Text;
using Npgsql;

namespace SqlServerStandIn;

static class Catalog
{
    static readonly string Script = new StreamReader(typeof(Catalog).Assembly.GetManifestResourceStream("catalog.sql")!).ReadToEnd();
    static readonly string Version = Convert.ToHexString(SHA256.HashData(Encoding.UTF8.GetBytes(Script)))[..16];

    static string Current(NpgsqlConnection c, NpgsqlTransaction tx = null)
    {
        if (new NpgsqlCommand("select to_regclass('standin.info') is not null", c, tx).ExecuteScalar() is not true) return null;
        return new NpgsqlCommand("select value from standin.info where key = 'catalog'", c, tx).ExecuteScalar() as string;
    }

    public static void Ensure(NpgsqlConnection c, string dbName, string collation = null)
    {
        if (collation == null && Current(c) == Version) return;
        using var tx = c.BeginTransaction();
        new NpgsqlCommand("select pg_advisory_xact_lock(1433)", c, tx).ExecuteNonQuery();
        if (Current(c, tx) != Version) new NpgsqlCommand(Script, c, tx).ExecuteNonQuery();
        using (var cmd = new NpgsqlCommand("insert into standin.info(key, value) values ('catalog', $1) on conflict (key) do update set value = excluded.value", c, tx))
        {
            cmd.Parameters.AddWithValue(Version);
            cmd.ExecuteNonQuery();
        }
        // The collation is only kept as a value in standin.info, not applied to the PostgreSQL
        // database, whereas SQL Server's database collation decides how strings compare.
        using (var cmd = new NpgsqlCommand("insert into standin.info(key, value) values ('collation', $1) on conflict (key) do update set value = coalesce($2, standin.info.value)", c, tx))
        {
            cmd.Parameters.AddWithValue(collation ?? Program.Settings.Collation);
            cmd.Parameters.AddWithValue(NpgsqlTypes.NpgsqlDbType.Text, (object)collation ?? DBNull.Value);
            cmd.ExecuteNonQuery();
        }
        tx.Commit();
        c.ReloadTypes();
    }
}
