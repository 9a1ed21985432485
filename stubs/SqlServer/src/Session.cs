// Stand-in for SQL Server over PostgreSQL: one client connection. Handles the TDS requests
// (login, SQL batch, RPC, transaction manager, attention) and keeps the PostgreSQL connection
// of the current database.
using System.Buffers.Binary;
using System.Net.Sockets;
using System.Text;
using Npgsql;

namespace SqlServerStandIn;

sealed partial class Session
{
    readonly TcpClient client;
    Stream net;
    readonly TokenWriter W = new();
    int packetSize = 4096;
    string user, loginName, password, loginDb;
    public string Db;                   // current database as the client named it
    NpgsqlConnection conn;
    NpgsqlTransaction tx;
    long txId;
    bool noCount;
    int depth;                          // > 0 inside procedures and sp_executesql: DONEINPROC
    long lastRowCount;
    volatile bool cancelled;
    volatile NpgsqlCommand current;

    public Session(TcpClient c) { client = c; }

    static Settings S => Program.Settings;

    public void Run()
    {
        try
        {
            net = client.GetStream();
            W.ServerName = S.ServerName;
            W.Collation = CollationBytes(S.Collation);
            Task<(byte, byte, byte[])?> next = null;
            while (true)
            {
                var msg = next != null ? next.Result : Tds.Read(net);
                next = null;
                if (msg == null) break;
                var (type, status, data) = msg.Value;
                if ((status & 0x18) != 0) ResetConnection((status & 0x08) != 0);
                Action work = type switch
                {
                    Tds.Batch => () => Request(() => Batch(Encoding.Unicode.GetString(data, HeadersLength(data), data.Length - HeadersLength(data)))),
                    Tds.Rpc => () => Request(() => Rpc(data)),
                    Tds.TransMgr => () => Request(() => TransactionManager(data)),
                    _ => null
                };
                if (work != null)
                {   // run the request while listening for an attention (cancel) from the client
                    cancelled = false;
                    var task = Task.Run(work);
                    next = Task.Run(() => Tds.Read(net));
                    if (Task.WaitAny(task, next) == 1)
                    {
                        if (next.Result is { Item1: Tds.Attention })
                        {
                            cancelled = true;
                            try { current?.Cancel(); } catch { }
                            task.Wait();
                            W.Done(Tds.DoneAttn, 0, 0); Flush();
                            next = null;
                            continue;
                        }
                    }
                    task.Wait();
                    continue;
                }
                switch (type)
                {
                    case Tds.PreLogin: Tds.Send(net, Tds.Reply, Tds.PreLoginReply(), packetSize); break;
                    case Tds.Login7: if (!Login(data)) return; break;
                    case Tds.Attention: W.Done(Tds.DoneAttn, 0, 0); Flush(); break;
                    default: Console.Error.WriteLine($"unknown TDS packet type {type}"); return;
                }
            }
        }
        catch (IOException) { }
        catch (Exception e) { Console.Error.WriteLine(e); }
        finally
        {
            try { tx?.Rollback(); } catch { }
            conn?.Dispose();
            client.Dispose();
        }
    }

    static int HeadersLength(byte[] d) => d.Length >= 4 ? (int)BinaryPrimitives.ReadUInt32LittleEndian(d) : 0;

    void Flush() => Tds.Send(net, Tds.Reply, W.Take(), packetSize);

    /// <summary>Runs one request; an error that escapes ends it with an ERROR token and a DONE.</summary>
    void Request(Action body)
    {
        depth = 0;
        names = null;
        try
        {
            try { body(); }
            catch (NpgsqlException e) when (tx == null && W.Length == 0 && (e is not PostgresException || e is PostgresException { SqlState: "57P01" }))
            {   // PostgreSQL closed this session's connection (a RESTORE or DROP DATABASE elsewhere): open it again, run once more
                conn.Dispose();
                conn = Open(Db);
                body();
            }
        }
        catch (Exception e) when (e is SqlError or PostgresException or NpgsqlException or InvalidOperationException or FormatException or InvalidCastException or OverflowException)
        {
            Error(e);
            W.Done(Tds.DoneError, 0, 0);
        }
        Flush();
    }

    void Error(Exception e)
    {
        var (num, cls, text) = Describe(e);
        W.Message(true, num, cls, text);
        if (e is not SqlError) Console.Error.WriteLine($"[{Db}] {e.GetType().Name}: {e.Message}");
    }

    (int, byte, string) Describe(Exception e)
    {
        if (e is SqlError se) return (se.Number, se.Class, se.Message);
        if (e is PostgresException pe)
        {
            string quoted = pe.MessageText.Split('"') is var parts && parts.Length > 1 ? parts[1] : "";
            // Every unique violation comes out as a PRIMARY KEY error 2627, where SQL Server
            // reports a UNIQUE KEY constraint as 2627 and a unique index as 2601; other PostgreSQL
            // states get number 50000, which SQL Server keeps for user messages.
            return pe.SqlState switch
            {
                "42P01" => (208, 16, $"Invalid object name '{Original(quoted.Split('.').Last())}'."),
                "42703" => (207, 16, $"Invalid column name '{Original(quoted.Split('.').Last())}'."),
                "42P07" or "42710" => (2714, 16, $"There is already an object named '{Original(quoted)}' in the database."),
                "23505" => (2627, 14, $"Violation of PRIMARY KEY constraint '{pe.ConstraintName}'. Cannot insert duplicate key in object 'dbo.{Original(pe.TableName)}'."),
                "23502" => (515, 16, $"Cannot insert the value NULL into column '{Original(pe.ColumnName)}', table '{Db}.dbo.{Original(pe.TableName)}'; column does not allow nulls. INSERT fails."),
                "22001" => (8152, 16, "String or binary data would be truncated."),
                "22P02" or "22007" or "22008" => (245, 16, "Conversion failed: " + pe.MessageText),
                "22012" => (8134, 16, "Divide by zero error encountered."),
                "42601" => (102, 15, "Incorrect syntax: " + pe.MessageText),
                "3D000" => (911, 16, $"Database '{quoted}' does not exist. Make sure that the name is entered correctly."),
                "42P04" => (1801, 16, $"Database '{quoted}' already exists. Choose a different database name."),
                _ => (50000, 16, pe.MessageText),
            };
        }
        return (50000, 16, e.Message);
    }

    // ---- login and database connection --------------------------------------------------

    bool Login(byte[] data)
    {
        var l = Tds.ParseLogin(data);
        packetSize = Math.Clamp(l.PacketSize == 0 ? 4096 : l.PacketSize, 512, 32767);
        loginName = l.User; user = l.User.ToLowerInvariant(); password = l.Password;
        // An empty database name logs into master here, while SQL Server opens the login's default
        // database.
        loginDb = string.IsNullOrEmpty(l.Database) ? "master" : l.Database;
        try
        {
            conn = Open(loginDb);
        }
        catch (PostgresException pe) when (pe.SqlState is "28P01" or "28000")
        {
            return LoginFailed();
        }
        catch (PostgresException pe) when (pe.SqlState == "3D000")
        {
            W.Message(true, 4060, 11, $"Cannot open database \"{loginDb}\" requested by the login. The login failed.");
            return LoginFailed();
        }
        catch (Exception e) when (e is NpgsqlException or InvalidOperationException)
        {
            Console.Error.WriteLine(e);
            W.Message(true, 50000, 16, e.Message);
            return LoginFailed();
        }
        Db = loginDb;
        W.EnvString(1, Db, "master");
        W.Message(false, 5701, 0, $"Changed database context to '{Db}'.");
        W.EnvBytes(7, W.Collation, Array.Empty<byte>());
        // The language is always reported as us_english, not as the login's language the way SQL
        // Server reports it.
        W.EnvString(2, "us_english", "");
        W.LoginAck();
        W.EnvString(4, packetSize.ToString(), "4096");
        W.Done(0, 0, 0);
        Flush();
        return true;
    }

    bool LoginFailed()
    {
        W.Message(true, 18456, 14, $"Login failed for user '{loginName}'.");
        W.Done(Tds.DoneError, 0, 0);
        Flush();
        return false;
    }

    public string ConnString(string pgDb) => new NpgsqlConnectionStringBuilder
    {
        Host = S.PgHost, Port = S.PgPort, Username = user, Password = password, Database = pgDb,
        SearchPath = "dbo,sys,standin,public", Pooling = true, Enlist = false, ApplicationName = "sqlserver-standin",
        CommandTimeout = 0, Timezone = TimeZoneInfo.Local.Id == "UTC" ? "UTC" : null,
    }.ConnectionString;

    public static string PgName(string db) => db.ToLowerInvariant();

    NpgsqlConnection Open(string db)
    {
        var c = new NpgsqlConnection(ConnString(PgName(db)));
        c.Open();
        Catalog.Ensure(c, db);
        return c;
    }

    void UseDatabase(string db)
    {
        if (tx != null) throw new SqlError(226, "USE statement not allowed within multi-statement transaction.");
        NpgsqlConnection c;
        try { c = Open(db); }
        catch (PostgresException pe) when (pe.SqlState == "3D000")
        {
            throw new SqlError(911, $"Database '{db}' does not exist. Make sure that the name is entered correctly.");
        }
        var old = Db;
        conn.Dispose();
        conn = c;
        Db = DatabaseName(db);
        names = null;
        W.EnvString(1, Db, old);
        W.Message(false, 5701, 0, $"Changed database context to '{Db}'.");
    }

    /// <summary>The name a database was created with (kept as the PostgreSQL database comment).</summary>
    string DatabaseName(string db)
    {
        using var cmd = new NpgsqlCommand("select coalesce(shobj_description(oid, 'pg_database'), datname) from pg_database where datname = $1", conn);
        cmd.Parameters.AddWithValue(PgName(db));
        return cmd.ExecuteScalar() as string ?? db;
    }

    /// <summary>
    /// Only the transaction, NOCOUNT and the database are put back here, while SQL Server's
    /// connection reset also drops temporary tables and resets the session's other SET options.
    /// </summary>
    void ResetConnection(bool rollback)
    {
        if (rollback && tx != null) { try { tx.Rollback(); } catch { } tx = null; }
        noCount = false;
        if (!string.Equals(Db, loginDb, StringComparison.OrdinalIgnoreCase) && tx == null)
        {
            try { var c = Open(loginDb); conn.Dispose(); conn = c; Db = loginDb; names = null; } catch { }
        }
    }

    /// <summary>Makes sure the PostgreSQL connection is alive (a RESTORE elsewhere may have closed it).</summary>
    void Alive()
    {
        if (conn.FullState == System.Data.ConnectionState.Open) return;
        conn.Dispose();
        conn = Open(Db);
        tx = null;
    }

    static byte[] CollationBytes(string name)
    {
        // LCID (20 bits) + flags (CI, KI, WI) + sort id; only the code page matters to the client.
        int lcid = name.StartsWith("Chinese_PRC", StringComparison.OrdinalIgnoreCase) ? 0x0804
                 : name.StartsWith("Chinese_Taiwan", StringComparison.OrdinalIgnoreCase) ? 0x0404
                 : name.StartsWith("Japanese", StringComparison.OrdinalIgnoreCase) ? 0x0411 : 0x0409;
        // The flag bits are the same for every name, so a case- or accent-sensitive collation
        // reports the same flags as a CI_AS one, unlike SQL Server.
        uint v = (uint)lcid | (0xD0u << 20);
        return new byte[] { (byte)v, (byte)(v >> 8), (byte)(v >> 16), (byte)(v >> 24), 0 };
    }

    static Encoding CodePage(byte[] coll)
    {
        int lcid = coll[0] | (coll[1] << 8) | ((coll[2] & 0x0F) << 16);
        // Any non-zero sort id gives code page 1252 here, while SQL Server's SQL collations use
        // sort ids that also stand for other code pages.
        int cp = coll[4] != 0 ? 1252 : lcid switch { 0x0804 or 0x1004 => 936, 0x0404 or 0x0C04 => 950, 0x0411 => 932, 0x0412 => 949, 0x0419 => 1251, _ => 1252 };
        return Encoding.GetEncoding(cp);
    }

    // ---- transaction manager requests ----------------------------------------------------

    byte[] TxDescriptor => BitConverter.GetBytes(txId);

    void TransactionManager(byte[] d)
    {
        int p = HeadersLength(d);
        int req = BinaryPrimitives.ReadUInt16LittleEndian(d.AsSpan(p));
        switch (req)
        {
            case 5: BeginTran(); break;
            case 7: CommitTran(); break;
            case 8: RollbackTran(); break;
            // Save points are not kept, and a later rollback request undoes the whole transaction,
            // where SQL Server can roll back to the named save point.
            case 9: break; // save point: nothing to keep
            // Requests for distributed transactions, such as promoting or propagating one, are
            // refused here, though SQL Server supports them.
            default: throw new SqlError(50000, $"Transaction manager request {req} is not supported.");
        }
        W.Done(0, 0, 0);
    }

    void BeginTran()
    {
        // A second BEGIN inside an open transaction is ignored here, while SQL Server nests it and
        // raises @@TRANCOUNT; the isolation level and name in the request are not read either.
        if (tx != null) return;
        Alive();
        tx = conn.BeginTransaction();
        txId++;
        W.EnvBytes(8, TxDescriptor, Array.Empty<byte>());
    }

    void CommitTran()
    {
        if (tx == null) throw new SqlError(3902, "The COMMIT TRANSACTION request has no corresponding BEGIN TRANSACTION.");
        var t = tx; tx = null;
        t.Commit();
        W.EnvBytes(9, Array.Empty<byte>(), TxDescriptor);
    }

    void RollbackTran()
    {
        if (tx == null) throw new SqlError(3903, "The ROLLBACK TRANSACTION request has no corresponding BEGIN TRANSACTION.");
        var t = tx; tx = null;
        try { t.Rollback(); } catch (NpgsqlException) { }
        W.EnvBytes(10, Array.Empty<byte>(), TxDescriptor);
    }

    // ---- RPC -----------------------------------------------------------------------------

    void Rpc(byte[] d)
    {
        int p = HeadersLength(d);
        while (p < d.Length)
        {
            string proc;
            int nameLen = BinaryPrimitives.ReadUInt16LittleEndian(d.AsSpan(p)); p += 2;
            if (nameLen == 0xFFFF)
            {
                int id = BinaryPrimitives.ReadUInt16LittleEndian(d.AsSpan(p)); p += 2;
                proc = id switch { 10 => "sp_executesql", 13 => "sp_prepare", 12 => "sp_prepexec", _ => "sp_" + id };
            }
            else { proc = Encoding.Unicode.GetString(d, p, nameLen * 2); p += nameLen * 2; }
            // Option flags such as no-metadata and recompile are not read, unlike in SQL Server.
            p += 2; // option flags
            var args = new List<(string name, object value, SqlType type)>();
            while (p < d.Length && d[p] != 0x80 && d[p] != 0xFF)
            {
                int n = d[p++];
                string name = Encoding.Unicode.GetString(d, p, n * 2); p += n * 2;
                // The status byte that holds the by-reference flag is skipped, so this code does
                // not know which parameters SQL Server would send back as output.
                p++; // status flags
                var (value, type) = ReadParam(d, ref p);
                args.Add((name, value, type));
            }
            CallRpc(proc, args);
            if (p < d.Length) p++; // batch separator
        }
    }

    void CallRpc(string proc, List<(string name, object value, SqlType type)> args)
    {
        var scope = new Scope();
        try
        {
            depth++;
            if (proc.Equals("sp_executesql", StringComparison.OrdinalIgnoreCase))
            {
                string sql = args[0].value as string ?? "";
                var declared = args.Count > 1 ? ParseParamDecl(args[1].value as string ?? "") : new();
                for (int i = 2; i < args.Count; i++)
                {
                    var name = string.IsNullOrEmpty(args[i].name) ? declared.Keys.ElementAtOrDefault(i - 2) : args[i].name;
                    var type = declared.TryGetValue(name.ToLowerInvariant(), out var t) ? t : args[i].type;
                    scope.Set(name, type, args[i].value);
                }
                RunText(sql, scope);
            }
            else
            {
                var named = args.Select(a => (a.name, a.value)).ToList();
                CallProcedure(proc, named, scope);
            }
            W.ReturnStatus(scope.ReturnValue);
            W.Done(0, 0, 0, 0xFE);
        }
        finally { depth--; }
    }

    Dictionary<string, SqlType> ParseParamDecl(string decl)
    {
        var r = new Dictionary<string, SqlType>();
        var toks = Lexer.Lex(decl);
        for (int i = 0; i < toks.Count && toks[i].Kind != T.End;)
        {
            if (toks[i].Kind == T.Var)
            {
                var name = toks[i].Text.ToLowerInvariant();
                i++;
                if (toks[i].Is("as")) i++;
                r[name] = SqlType.Parse(toks, ref i);
                while (toks[i].Kind != T.End && !toks[i].IsOp(",")) i++;
            }
            else i++;
        }
        return r;
    }

    (object, SqlType) ReadParam(byte[] d, ref int p)
    {
        byte type = d[p++];
        int U16(ref int q) { int v = BinaryPrimitives.ReadUInt16LittleEndian(d.AsSpan(q)); q += 2; return v; }
        switch (type)
        {
            case 0x1F: return (null, SqlType.Of("int"));
            case 0x30: return (d[p++], SqlType.Of("tinyint"));
            case 0x32: return (d[p++] != 0 ? 1 : 0, SqlType.Of("bit"));
            case 0x34: { var v = BinaryPrimitives.ReadInt16LittleEndian(d.AsSpan(p)); p += 2; return ((int)v, SqlType.Of("smallint")); }
            case 0x38: { var v = BinaryPrimitives.ReadInt32LittleEndian(d.AsSpan(p)); p += 4; return (v, SqlType.Of("int")); }
            case 0x7F: { var v = BinaryPrimitives.ReadInt64LittleEndian(d.AsSpan(p)); p += 8; return (v, SqlType.Of("bigint")); }
            case 0x3E: { var v = BitConverter.ToDouble(d, p); p += 8; return (v, SqlType.Of("float")); }
            case 0x3B: { var v = BitConverter.ToSingle(d, p); p += 4; return ((double)v, SqlType.Of("real")); }
            case 0x3D: { var v = DateTimeValue(d, p, 8); p += 8; return (v, SqlType.Of("datetime")); }
            case 0x3A: { var v = DateTimeValue(d, p, 4); p += 4; return (v, SqlType.Of("smalldatetime")); }
            case 0x26: case 0x68: case 0x6D: case 0x6F: case 0x24: case 0x6E:
                {
                    p++; // max length
                    int len = d[p++];
                    object v = null;
                    if (len > 0)
                    {
                        var s = d.AsSpan(p, len);
                        v = type switch
                        {
                            0x26 => len switch { 1 => (object)(int)s[0], 2 => (int)BinaryPrimitives.ReadInt16LittleEndian(s), 4 => BinaryPrimitives.ReadInt32LittleEndian(s), _ => BinaryPrimitives.ReadInt64LittleEndian(s) },
                            0x68 => s[0] != 0 ? 1 : 0,
                            0x6D => len == 4 ? (double)BitConverter.ToSingle(d, p) : BitConverter.ToDouble(d, p),
                            0x6F => DateTimeValue(d, p, len),
                            0x24 => new Guid(s),
                            _ => len == 4 ? BinaryPrimitives.ReadInt32LittleEndian(s) / 10000m : (((long)BinaryPrimitives.ReadInt32LittleEndian(s) << 32) | BinaryPrimitives.ReadUInt32LittleEndian(s.Slice(4))) / 10000m,
                        };
                    }
                    p += len;
                    var st = type switch { 0x26 => SqlType.Of(len == 8 ? "bigint" : "int"), 0x68 => SqlType.Of("bit"), 0x6D => SqlType.Of("float"), 0x6F => SqlType.Of("datetime"), 0x24 => SqlType.Of("uniqueidentifier"), _ => SqlType.Of("money", 0, 19, 4) };
                    return (v, st);
                }
            case 0x6A: case 0x6C:
                {
                    p++; byte prec = d[p++], scale = d[p++];
                    int len = d[p++];
                    object v = null;
                    if (len > 0)
                    {
                        // A .NET decimal holds about 28 digits, so values of SQL Server's decimal
                        // and numeric types up to precision 38 can overflow on reading.
                        var mant = new System.Numerics.BigInteger(d.AsSpan(p + 1, len - 1), isUnsigned: true);
                        var dec = (decimal)mant / (decimal)Math.Pow(10, scale);
                        v = d[p] == 0 ? -dec : dec;
                    }
                    p += len;
                    return (v, SqlType.Of("decimal", 0, prec, scale));
                }
            case 0x28:
                {
                    int len = d[p++]; object v = null;
                    if (len == 3) v = new DateTime(1, 1, 1).AddDays(d[p] | (d[p + 1] << 8) | (d[p + 2] << 16));
                    p += len; return (v, SqlType.Of("date"));
                }
            case 0x2A: case 0x29: case 0x2B:
                {
                    byte scale = d[p++]; int len = d[p++]; object v = null;
                    if (len > 0)
                    {
                        // A time parameter becomes a varchar string, and a datetimeoffset drops
                        // its offset and becomes a datetime2 of its stored UTC time, whereas SQL
                        // Server keeps both types.
                        int tl = len - (type == 0x29 ? 0 : 3) - (type == 0x2B ? 2 : 0);
                        long ticks = 0; for (int i = tl - 1; i >= 0; i--) ticks = (ticks << 8) | d[p + i];
                        var time = TimeSpan.FromTicks(ticks * (long)Math.Pow(10, 7 - scale));
                        if (type == 0x29) v = time.ToString();
                        else { int q = p + tl; v = new DateTime(1, 1, 1).AddDays(d[q] | (d[q + 1] << 8) | (d[q + 2] << 16)).Add(time); }
                    }
                    p += len; return (v, SqlType.Of(type == 0x29 ? "varchar" : "datetime2"));
                }
            case 0xA7: case 0xAF: case 0xE7: case 0xEF: case 0xA5: case 0xAD:
                {
                    int max = U16(ref p);
                    bool unicode = type is 0xE7 or 0xEF, binary = type is 0xA5 or 0xAD;
                    Encoding enc = Encoding.Unicode;
                    if (!binary) { if (!unicode) enc = CodePage(d.AsSpan(p, 5).ToArray()); p += 5; }
                    byte[] raw;
                    if (max == 0xFFFF) raw = ReadPlp(d, ref p);
                    else { int len = U16(ref p); if (len == 0xFFFF) raw = null; else { raw = d.AsSpan(p, len).ToArray(); p += len; } }
                    object v = raw == null ? null : binary ? raw : enc.GetString(raw);
                    var name = binary ? "varbinary" : unicode ? "nvarchar" : "varchar";
                    return (v, SqlType.Of(name, max == 0xFFFF ? -1 : unicode ? max / 2 : max));
                }
            case 0x23: case 0x63: case 0x22:
                {
                    p += 4;
                    Encoding enc = Encoding.Unicode;
                    if (type != 0x22) { if (type == 0x23) enc = CodePage(d.AsSpan(p, 5).ToArray()); p += 5; }
                    int len = BinaryPrimitives.ReadInt32LittleEndian(d.AsSpan(p)); p += 4;
                    object v = null;
                    if (len >= 0) { v = type == 0x22 ? d.AsSpan(p, len).ToArray() : enc.GetString(d, p, len); p += len; }
                    return (v, SqlType.Of(type == 0x22 ? "image" : type == 0x23 ? "text" : "ntext", -1));
                }
        }
        // Types such as xml, sql_variant and table-valued parameters end here with an error, while
        // SQL Server accepts them.
        throw new SqlError(8016, $"The incoming RPC has a parameter of a type ({type:X2}) the stand-in does not read.");
    }

    static byte[] ReadPlp(byte[] d, ref int p)
    {
        ulong total = BinaryPrimitives.ReadUInt64LittleEndian(d.AsSpan(p)); p += 8;
        if (total == ulong.MaxValue) return null;
        var ms = new MemoryStream();
        while (true)
        {
            int chunk = (int)BinaryPrimitives.ReadUInt32LittleEndian(d.AsSpan(p)); p += 4;
            if (chunk == 0) break;
            ms.Write(d, p, chunk); p += chunk;
        }
        return ms.ToArray();
    }

    static DateTime DateTimeValue(byte[] d, int p, int len)
    {
        var epoch = new DateTime(1900, 1, 1);
        if (len == 4) return epoch.AddDays(BinaryPrimitives.ReadUInt16LittleEndian(d.AsSpan(p))).AddMinutes(BinaryPrimitives.ReadUInt16LittleEndian(d.AsSpan(p + 2)));
        int days = BinaryPrimitives.ReadInt32LittleEndian(d.AsSpan(p));
        uint ticks = BinaryPrimitives.ReadUInt32LittleEndian(d.AsSpan(p + 4));
        return epoch.AddDays(days).AddMilliseconds(Math.Round(ticks / 0.3));
    }
}
