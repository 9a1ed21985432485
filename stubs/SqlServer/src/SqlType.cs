// Stand-in for SQL Server over PostgreSQL: SQL Server data types and the PostgreSQL types
// that hold them (strings are citext so that comparisons ignore case, bit is an int2 domain).
namespace SqlServerStandIn;

sealed class SqlType
{
    public string Name;      // SQL Server name, lower case: int, varchar, decimal ...
    public int Length;       // declared length in characters (or bytes); -1 = max; 0 = none given
    public int Prec, Scale;

    public static SqlType Of(string name, int length = 0, int prec = 0, int scale = 0)
        => new SqlType { Name = name.ToLowerInvariant(), Length = length, Prec = prec, Scale = scale };

    public bool IsString => Name is "varchar" or "nvarchar" or "char" or "nchar" or "text" or "ntext" or "sysname" or "sql_variant" or "xml";
    public bool IsInteger => Name is "int" or "bigint" or "smallint" or "tinyint" or "bit";
    public bool IsDate => Name is "datetime" or "smalldatetime" or "datetime2" or "date" or "time";
    public bool IsDecimal => Name is "decimal" or "numeric" or "money" or "smallmoney";

    /// <summary>Reads a type spec at toks[i]: name, optionally (n), (max) or (p,s). Returns the index after it.</summary>
    public static SqlType Parse(List<Tok> toks, ref int i)
    {
        var t = new SqlType { Name = toks[i].Lower };
        i++;
        if (t.Name == "double" && toks[i].Is("precision")) { t.Name = "float"; i++; }
        if (toks[i].IsOp("("))
        {
            int j = i + 1;
            if (toks[j].Is("max")) { t.Length = -1; j++; }
            else
            {
                int a = int.Parse(toks[j].Text); j++;
                if (toks[j].IsOp(",")) { t.Scale = int.Parse(toks[j + 1].Text); j += 2; t.Prec = a; }
                else if (t.IsDecimal || t.Name == "float") t.Prec = a;
                else t.Length = a;
            }
            i = j + 1; // past ')'
        }
        if (t.Name == "integer") t.Name = "int";
        if (t.IsDecimal && t.Prec == 0) { t.Prec = t.Name == "money" ? 19 : t.Name == "smallmoney" ? 10 : 18; if (t.Name.EndsWith("money")) t.Scale = 4; }
        if (t.Name == "sysname") { t.Name = "nvarchar"; t.Length = 128; }
        return t;
    }

    /// <summary>The PostgreSQL type for a column, variable or cast.</summary>
    public string Pg(bool forCast = false) => Name switch
    {
        "int" => "integer",
        "bigint" => "bigint",
        "smallint" or "tinyint" => "integer",
        "bit" => "standin.bit",
        "varchar" or "nvarchar" or "char" or "nchar" when forCast && Length > 0 => $"{(Name.EndsWith("char") && !Name.EndsWith("varchar") ? "char" : "varchar")}({Length})",
        "varchar" or "nvarchar" or "char" or "nchar" or "text" or "ntext" or "sql_variant" or "xml" => "public.citext",
        "datetime" or "datetime2" => "timestamp(3)",
        "smalldatetime" => "timestamp(0)",
        "date" => "date",
        "time" => "time",
        "decimal" or "numeric" or "money" or "smallmoney" => $"numeric({Prec},{Scale})",
        "float" => "double precision",
        "real" => "real",
        "uniqueidentifier" => "uuid",
        "varbinary" or "binary" or "image" or "timestamp" or "rowversion" => "bytea",
        _ => throw new SqlError(2715, $"Column, parameter, or variable: Cannot find data type {Name}.")
    };

    /// <summary>Storage size as SQL Server's catalog shows it (syscolumns.length, sys.columns.max_length).</summary>
    public int Bytes => Name switch
    {
        "int" => 4, "bigint" => 8, "smallint" => 2, "tinyint" => 1, "bit" => 1,
        "datetime" => 8, "smalldatetime" => 4, "date" => 3, "datetime2" => 8, "time" => 5,
        "float" => 8, "real" => 4, "money" => 8, "smallmoney" => 4, "uniqueidentifier" => 16,
        "decimal" or "numeric" => Prec <= 9 ? 5 : Prec <= 19 ? 9 : Prec <= 28 ? 13 : 17,
        "text" or "ntext" or "image" => 16,
        "nvarchar" or "nchar" => Length < 0 ? -1 : (Length == 0 ? 1 : Length) * 2,
        _ => Length < 0 ? -1 : Length == 0 ? 1 : Length
    };

    /// <summary>
    /// date, time and datetime2 give 0 here; SQL Server's catalog shows 10, 16 and 27 for them.
    /// </summary>
    public int CatalogPrec => Name switch
    {
        "int" => 10, "bigint" => 19, "smallint" => 5, "tinyint" => 3, "bit" => 1,
        "datetime" => 23, "smalldatetime" => 16, "float" => 53, "real" => 24, "money" => 19, "smallmoney" => 10,
        "decimal" or "numeric" => Prec, _ => 0
    };

    public int CatalogScale => Name switch { "datetime" => 3, "decimal" or "numeric" or "money" or "smallmoney" => Scale, _ => 0 };

    /// <summary>Brings a value to this type as SQL Server assignment does (strings are cut to the length).</summary>
    public object Coerce(object v)
    {
        if (v == null || v is DBNull) return null;
        try
        {
            if (IsString)
            {
                string s = v switch
                {
                    bool b => b ? "1" : "0",
                    DateTime d => d.ToString("MMM dd yyyy  h:mmtt", System.Globalization.CultureInfo.InvariantCulture),
                    IFormattable f => f.ToString(null, System.Globalization.CultureInfo.InvariantCulture),
                    _ => v.ToString()
                };
                int max = Length == 0 ? (Name.EndsWith("char") ? 1 : -1) : Length;
                if (max > 0 && s.Length > max) s = s.Substring(0, max);
                if (max > 0 && (Name == "char" || Name == "nchar")) s = s.PadRight(max);
                return s;
            }
            var inv = System.Globalization.CultureInfo.InvariantCulture;
            switch (Name)
            {
                // Strings are parsed as decimal, and Convert.ToInt32 rounds any decimal half to
                // even, so '1.5' and 1.5 both give 2; SQL Server rejects '1.5' for int and
                // truncates 1.5 to 1. Values beyond the smallint or tinyint range pass as int
                // here, where SQL Server raises an arithmetic overflow.
                case "int": case "smallint": case "tinyint": return v is bool b1 ? (b1 ? 1 : 0) : Convert.ToInt32(v is string s1 ? decimal.Parse(s1.Trim(), inv) : v, inv);
                case "bigint": return Convert.ToInt64(v is string s2 ? decimal.Parse(s2.Trim(), inv) : v, inv);
                // The strings 'true' and 'false' fail to parse here and give error 245, while SQL
                // Server converts them to 1 and 0.
                case "bit": return v is bool b2 ? (b2 ? 1 : 0) : Convert.ToDecimal(v is string s3 ? decimal.Parse(s3.Trim(), inv) : v, inv) != 0 ? 1 : 0;
                case "float": case "real": return Convert.ToDouble(v, inv);
                case "uniqueidentifier": return v is Guid ? v : Guid.Parse(v.ToString());
                case "varbinary": case "binary": case "image": return v;
            }
            // Only the scale is applied: a value with more integer digits than Prec allows passes
            // here, where SQL Server raises arithmetic overflow error 8115.
            if (IsDecimal) return Math.Round(Convert.ToDecimal(v, inv), Scale);
            if (IsDate) return v is DateTime ? v : DateTime.Parse(v.ToString(), inv);
        }
        catch (FormatException) { throw new SqlError(245, $"Conversion failed when converting the value '{v}' to data type {Name}."); }
        return v;
    }

    public override string ToString() => Length switch { 0 => IsDecimal ? $"{Name}({Prec},{Scale})" : Name, -1 => $"{Name}(max)", _ => $"{Name}({Length})" };
}

sealed class SqlError : Exception
{
    public int Number; public byte Class;
    public SqlError(int number, string message, byte cls = 16) : base(message) { Number = number; Class = cls; }
}
