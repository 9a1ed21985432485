// Stand-in for SQL Server over PostgreSQL: the TDS 7.4 wire format (packets, PRELOGIN,
// LOGIN7, and the tokens of a reply: COLMETADATA, ROW, DONE, ERROR, ENVCHANGE, LOGINACK).
using System.Buffers.Binary;
using System.Numerics;
using System.Text;

namespace SqlServerStandIn;

enum Wire { Int2, Int4, Int8, Bit, Float4, Float8, Decimal, DateTime, NVarChar, VarBinary, Guid }

sealed class Col
{
    public string Name;
    public Wire Type;
    public byte Prec = 38, Scale;
    public bool Max;        // nvarchar(max) / varbinary(max), sent as PLP
}

static class Tds
{
    public const byte Batch = 0x01, Rpc = 0x03, Reply = 0x04, Attention = 0x06, Login7 = 0x10, TransMgr = 0x0E, PreLogin = 0x12;
    public const ushort DoneMore = 0x01, DoneError = 0x02, DoneCount = 0x10, DoneAttn = 0x20;

    /// <summary>Reads one message (all packets up to end-of-message). Null when the peer closed.</summary>
    public static (byte type, byte status, byte[] data)? Read(Stream s)
    {
        var ms = new MemoryStream();
        byte type = 0, status = 0; bool first = true; byte firstStatus = 0;
        var head = new byte[8];
        do
        {
            if (!Fill(s, head, 8)) return null;
            type = head[0]; status = head[1];
            if (first) { firstStatus = status; first = false; }
            int len = BinaryPrimitives.ReadUInt16BigEndian(head.AsSpan(2));
            var body = new byte[len - 8];
            if (!Fill(s, body, body.Length)) return null;
            ms.Write(body);
        } while ((status & 0x01) == 0);
        return (type, firstStatus, ms.ToArray());
    }

    static bool Fill(Stream s, byte[] b, int n)
    {
        int got = 0;
        while (got < n) { int r = s.Read(b, got, n - got); if (r <= 0) return false; got += r; }
        return true;
    }

    public static void Send(Stream s, byte type, byte[] data, int packetSize)
    {
        int max = packetSize - 8, off = 0; byte id = 1;
        do
        {
            int n = Math.Min(max, data.Length - off);
            var pkt = new byte[n + 8];
            pkt[0] = type; pkt[1] = (byte)(off + n >= data.Length ? 1 : 0);
            BinaryPrimitives.WriteUInt16BigEndian(pkt.AsSpan(2), (ushort)(n + 8));
            pkt[6] = id++;
            Buffer.BlockCopy(data, off, pkt, 8, n);
            s.Write(pkt);
            off += n;
        } while (off < data.Length);
        s.Flush();
    }

    /// <summary>PRELOGIN answer: version, encryption not supported, no MARS.</summary>
    public static byte[] PreLoginReply()
    {
        var opts = new List<(byte tok, byte[] val)>
        {
            (0x00, new byte[] { 12, 0, 0x07, 0xD0, 0, 0 }),  // version 12.0.2000
            (0x01, new byte[] { 0x02 }),                     // ENCRYPT_NOT_SUP
            (0x02, new byte[] { 0 }),                        // instance
            (0x03, new byte[] { 0, 0, 0, 0 }),               // thread id
            (0x04, new byte[] { 0 }),                        // MARS off
        };
        var ms = new MemoryStream();
        int offset = opts.Count * 5 + 1;
        foreach (var (tok, val) in opts)
        {
            ms.WriteByte(tok);
            ms.WriteByte((byte)(offset >> 8)); ms.WriteByte((byte)offset);
            ms.WriteByte((byte)(val.Length >> 8)); ms.WriteByte((byte)val.Length);
            offset += val.Length;
        }
        ms.WriteByte(0xFF);
        foreach (var (_, val) in opts) ms.Write(val);
        return ms.ToArray();
    }

    public sealed class Login
    {
        public string User, Password, Database, App, Host;
        public int PacketSize;
    }

    public static Login ParseLogin(byte[] d)
    {
        string Str(int at, bool pwd = false)
        {
            int off = BinaryPrimitives.ReadUInt16LittleEndian(d.AsSpan(at)), len = BinaryPrimitives.ReadUInt16LittleEndian(d.AsSpan(at + 2));
            var b = d.AsSpan(off, len * 2).ToArray();
            if (pwd) for (int i = 0; i < b.Length; i++) { int x = b[i] ^ 0xA5; b[i] = (byte)(((x << 4) & 0xF0) | ((x >> 4) & 0x0F)); }
            return Encoding.Unicode.GetString(b);
        }
        return new Login
        {
            PacketSize = (int)BinaryPrimitives.ReadUInt32LittleEndian(d.AsSpan(8)),
            Host = Str(36), User = Str(40), Password = Str(44, true), App = Str(48), Database = Str(68),
        };
    }
}

/// <summary>Builds the tokens of one reply.</summary>
sealed class TokenWriter
{
    readonly MemoryStream ms = new();
    public byte[] Collation = { 0x04, 0x08, 0x00, 0x0D, 0x00 };  // Chinese_PRC_CI_AS unless the settings say otherwise
    public string ServerName = "";
    public int Length => (int)ms.Length;

    void U8(byte v) => ms.WriteByte(v);
    void U16(int v) { Span<byte> b = stackalloc byte[2]; BinaryPrimitives.WriteUInt16LittleEndian(b, (ushort)v); ms.Write(b); }
    void U32(uint v) { Span<byte> b = stackalloc byte[4]; BinaryPrimitives.WriteUInt32LittleEndian(b, v); ms.Write(b); }
    void I32(int v) => U32((uint)v);
    void U64(ulong v) { Span<byte> b = stackalloc byte[8]; BinaryPrimitives.WriteUInt64LittleEndian(b, v); ms.Write(b); }
    void BVarChar(string s) { U8((byte)s.Length); ms.Write(Encoding.Unicode.GetBytes(s)); }
    void UsVarChar(string s) { U16(s.Length); ms.Write(Encoding.Unicode.GetBytes(s)); }

    public byte[] Take() { var b = ms.ToArray(); ms.SetLength(0); return b; }

    public void LoginAck()
    {
        var body = new MemoryStream();
        body.WriteByte(1);                                   // SQL interface
        body.Write(new byte[] { 0x74, 0x00, 0x00, 0x04 });   // TDS 7.4
        var name = "Microsoft SQL Server";
        body.WriteByte((byte)name.Length); body.Write(Encoding.Unicode.GetBytes(name));
        body.Write(new byte[] { 12, 0, 0x07, 0xD0 });
        U8(0xAD); U16((int)body.Length); ms.Write(body.ToArray());
    }

    public void EnvString(byte type, string newValue, string oldValue)
    {
        U8(0xE3); U16(1 + 1 + newValue.Length * 2 + 1 + oldValue.Length * 2);
        U8(type); BVarChar(newValue); BVarChar(oldValue);
    }

    public void EnvBytes(byte type, byte[] newValue, byte[] oldValue)
    {
        U8(0xE3); U16(1 + 1 + newValue.Length + 1 + oldValue.Length);
        U8(type); U8((byte)newValue.Length); ms.Write(newValue); U8((byte)oldValue.Length); ms.Write(oldValue);
    }

    public void Message(bool error, int number, byte cls, string text, string proc = "", int line = 1)
    {
        if (text.Length > 4000) text = text.Substring(0, 4000);
        int len = 4 + 1 + 1 + 2 + text.Length * 2 + 1 + ServerName.Length * 2 + 1 + proc.Length * 2 + 4;
        U8(error ? (byte)0xAA : (byte)0xAB); U16(len);
        // The state byte is always 1 here, whereas SQL Server sends the state the error was raised
        // with.
        I32(number); U8(1); U8(cls); UsVarChar(text); BVarChar(ServerName); BVarChar(proc); I32(line);
    }

    public void Done(ushort status, ushort curCmd, long count, byte token = 0xFD)
    {
        U8(token); U16(status); U16(curCmd); U64((ulong)count);
    }

    public void ReturnStatus(int value) { U8(0x79); I32(value); }

    public void ColMetadata(List<Col> cols)
    {
        U8(0x81); U16(cols.Count);
        foreach (var c in cols)
        {
            U32(0); U16(0x0009);   // nullable, updatable unknown
            switch (c.Type)
            {
                // Integer columns are all sent as the nullable INTN type here; SQL Server sends
                // the fixed INT2, INT4 or INT8 types for NOT NULL columns.
                case Wire.Int2: U8(0x26); U8(2); break;
                case Wire.Int4: U8(0x26); U8(4); break;
                case Wire.Int8: U8(0x26); U8(8); break;
                case Wire.Bit: U8(0x68); U8(1); break;
                case Wire.Float4: U8(0x6D); U8(4); break;
                case Wire.Float8: U8(0x6D); U8(8); break;
                // Every decimal column is described, and each value in Row is sent, with a 17-byte
                // length here whatever its precision; SQL Server uses 5, 9, 13 or 17 bytes by
                // precision, as Bytes in SqlType reckons.
                case Wire.Decimal: U8(0x6A); U8(17); U8(c.Prec); U8(c.Scale); break;
                case Wire.DateTime: U8(0x6F); U8(8); break;
                case Wire.Guid: U8(0x24); U8(16); break;
                case Wire.NVarChar: U8(0xE7); U16(c.Max ? 0xFFFF : 8000); ms.Write(Collation); break;
                case Wire.VarBinary: U8(0xA5); U16(c.Max ? 0xFFFF : 8000); break;
            }
            BVarChar(c.Name);
        }
    }

    static readonly DateTime Epoch = new(1900, 1, 1);

    public void Row(List<Col> cols, object[] row)
    {
        U8(0xD1);
        for (int i = 0; i < cols.Count; i++)
        {
            var c = cols[i]; var v = row[i];
            bool nul = v == null || v is DBNull;
            switch (c.Type)
            {
                case Wire.Int2: if (nul) U8(0); else { U8(2); U16(Convert.ToInt16(v)); } break;
                case Wire.Int4: if (nul) U8(0); else { U8(4); I32(Convert.ToInt32(v)); } break;
                case Wire.Int8: if (nul) U8(0); else { U8(8); U64((ulong)Convert.ToInt64(v)); } break;
                case Wire.Bit: if (nul) U8(0); else { U8(1); U8((byte)(v is bool b ? (b ? 1 : 0) : Convert.ToInt32(v) != 0 ? 1 : 0)); } break;
                case Wire.Float4: if (nul) U8(0); else { U8(4); U32(BitConverter.SingleToUInt32Bits(Convert.ToSingle(v))); } break;
                case Wire.Float8: if (nul) U8(0); else { U8(8); U64(BitConverter.DoubleToUInt64Bits(Convert.ToDouble(v))); } break;
                case Wire.Decimal:
                    if (nul) { U8(0); break; }
                    {
                        decimal d = Convert.ToDecimal(v);
                        var bits = decimal.GetBits(d);
                        var mant = new BigInteger((uint)bits[0]) | (new BigInteger((uint)bits[1]) << 32) | (new BigInteger((uint)bits[2]) << 64);
                        int sc = (bits[3] >> 16) & 0xFF;
                        if (sc < c.Scale) mant *= BigInteger.Pow(10, c.Scale - sc);
                        else if (sc > c.Scale) mant /= BigInteger.Pow(10, sc - c.Scale);
                        U8(17); U8((byte)(d < 0 ? 0 : 1));
                        var mb = mant.ToByteArray(); var fixedb = new byte[16];
                        Array.Copy(mb, fixedb, Math.Min(16, mb.Length));
                        if (mb.Length > 16 && mb[16] != 0) throw new SqlError(8115, "Arithmetic overflow error converting numeric to data type numeric.");
                        ms.Write(fixedb);
                    }
                    break;
                case Wire.DateTime:
                    if (nul) { U8(0); break; }
                    {
                        var dt = v is DateTimeOffset o ? o.DateTime : v is DateOnly dd ? dd.ToDateTime(TimeOnly.MinValue) : Convert.ToDateTime(v);
                        int days = (int)(dt.Date - Epoch).TotalDays;
                        uint ticks = (uint)Math.Round(dt.TimeOfDay.TotalMilliseconds * 0.3);
                        U8(8); I32(days); U32(ticks);
                    }
                    break;
                case Wire.Guid:
                    if (nul) U8(0); else { U8(16); ms.Write(((Guid)v).ToByteArray()); }
                    break;
                case Wire.NVarChar:
                case Wire.VarBinary:
                    {
                        byte[] data = nul ? null : c.Type == Wire.VarBinary ? (byte[])v : Encoding.Unicode.GetBytes(v as string ?? Convert.ToString(v, System.Globalization.CultureInfo.InvariantCulture));
                        if (!c.Max) { if (data == null) U16(0xFFFF); else { U16(data.Length); ms.Write(data); } }
                        else if (data == null) U64(ulong.MaxValue);
                        else { U64((ulong)data.Length); if (data.Length > 0) { U32((uint)data.Length); ms.Write(data); } U32(0); }
                    }
                    break;
            }
        }
    }
}
