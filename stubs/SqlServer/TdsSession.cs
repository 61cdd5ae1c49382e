// Stand-in for SQL Server (see README): one client connection, speaking TDS 7.4 to SqlClient and
// running its requests on a PostgreSQL connection.
using System.Data;
using System.Net.Sockets;
using System.Numerics;
using System.Text;
using System.Text.RegularExpressions;
using Npgsql;

namespace SqlServerStandIn;

public class TdsSession
{
    const byte PktSqlBatch = 1, PktRpc = 3, PktAttention = 6, PktTransaction = 14, PktLogin7 = 16, PktPrelogin = 18, PktReply = 4;

    readonly TcpClient client;
    readonly NetworkStream stream;
    NpgsqlConnection? pg;
    int packetSize = 4096;
    long transactionId;

    public TdsSession(TcpClient client)
    {
        this.client = client;
        stream = client.GetStream();
    }

    public void Run()
    {
        try
        {
            while (true)
            {
                (byte type, byte[] data) = ReadMessage();
                switch (type)
                {
                    case PktPrelogin: Send(Prelogin()); break;
                    case PktLogin7: if (!Login(data)) return; break;
                    case PktSqlBatch:
                        int start = BitConverter.ToInt32(data, 0);
                        Execute(Encoding.Unicode.GetString(data, start, data.Length - start), null);
                        break;
                    case PktRpc: Rpc(data); break;
                    case PktTransaction: Transaction(data); break;
                    // In this stub an attention gets only a DONE with the attention bit (0x0020),
                    // because each request has already run to its end by the time the next message
                    // is read. SQL Server first cancels the running request and then sends that
                    // acknowledgment.
                    case PktAttention: Send(Done(0x0020, 0)); break;
                }
            }
        }
        catch (EndOfStreamException) { }
        catch (IOException) { }
        finally
        {
            pg?.Dispose();
            client.Dispose();
        }
    }

    (byte, byte[]) ReadMessage()
    {
        var body = new MemoryStream();
        byte type;
        while (true)
        {
            byte[] head = ReadExactly(8);
            type = head[0];
            int len = (head[2] << 8) | head[3];
            body.Write(ReadExactly(len - 8));
            if ((head[1] & 0x01) != 0) break;
        }
        return (type, body.ToArray());
    }

    byte[] ReadExactly(int n)
    {
        byte[] buf = new byte[n];
        int got = 0;
        while (got < n)
        {
            int r = stream.Read(buf, got, n - got);
            if (r == 0) throw new EndOfStreamException();
            got += r;
        }
        return buf;
    }

    void Send(byte[] payload)
    {
        int max = packetSize - 8, id = 1;
        for (int off = 0; off < payload.Length || off == 0; off += max)
        {
            int n = Math.Min(max, payload.Length - off);
            bool last = off + n >= payload.Length;
            byte[] head = { PktReply, (byte)(last ? 1 : 0), (byte)((n + 8) >> 8), (byte)(n + 8), 0, 0, (byte)id++, 0 };
            stream.Write(head);
            stream.Write(payload, off, n);
            if (last) break;
        }
        stream.Flush();
    }

    static byte[] Prelogin()
    {
        // VERSION, ENCRYPTION (2 = not supported), INSTOPT, THREADID, MARS, terminator.
        var w = new MemoryStream();
        byte[][] values = { new byte[] { 15, 0, 0x07, 0xD0, 0, 0 }, new byte[] { 2 }, new byte[] { 0 }, new byte[4], new byte[] { 0 } };
        byte[] ids = { 0, 1, 2, 3, 4 };
        int offset = ids.Length * 5 + 1;
        for (int i = 0; i < ids.Length; i++)
        {
            w.WriteByte(ids[i]);
            w.WriteByte((byte)(offset >> 8)); w.WriteByte((byte)offset);
            w.WriteByte((byte)(values[i].Length >> 8)); w.WriteByte((byte)values[i].Length);
            offset += values[i].Length;
        }
        w.WriteByte(0xFF);
        foreach (byte[] v in values) w.Write(v);
        return w.ToArray();
    }

    bool Login(byte[] d)
    {
        packetSize = Math.Clamp(BitConverter.ToInt32(d, 8), 512, 32767);
        string Field(int at) => Encoding.Unicode.GetString(d, BitConverter.ToUInt16(d, at), BitConverter.ToUInt16(d, at + 2) * 2);
        string user = Field(40), database = Field(68);
        int pwOff = BitConverter.ToUInt16(d, 44), pwLen = BitConverter.ToUInt16(d, 46) * 2;
        byte[] pw = new byte[pwLen];
        for (int i = 0; i < pwLen; i++)
        {
            int b = d[pwOff + i] ^ 0xA5;
            pw[i] = (byte)(((b << 4) & 0xF0) | (b >> 4));
        }
        var w = new TokenWriter();
        try
        {
            pg = Program.OpenPostgres(database, user, Encoding.Unicode.GetString(pw));
        }
        catch (Exception ex)
        {
            w.Error(18456, 14, "Login failed for user '" + user + "'. " + ex.Message);
            w.Done(0x0002, 0);
            Send(w.ToArray());
            return false;
        }
        w.EnvChange(1, database, "master");
        w.EnvChange(4, packetSize.ToString(), "4096");
        // The collation sent here is always the same fixed five bytes, whatever the PostgreSQL
        // database uses, whereas SQL Server reports the collation of the database logged into.
        w.EnvChangeBytes(7, TokenWriter.Collation, Array.Empty<byte>()); // SqlClient sends string parameters in it
        w.LoginAck();
        w.Done(0, 0);
        Send(w.ToArray());
        return true;
    }

    void Rpc(byte[] d)
    {
        var r = new Reader(d) { Pos = BitConverter.ToInt32(d, 0) };
        ushort nameLen = r.U16();
        string proc = nameLen == 0xFFFF ? (r.U16() == 10 ? "sp_executesql" : "?") : r.Str(nameLen);
        r.U16(); // option flags
        var values = new List<(string Name, object? Value)>();
        while (r.Pos < d.Length)
        {
            string name = r.Str(r.U8());
            r.U8(); // status
            values.Add((name, r.TypedValue()));
        }
        // Only sp_executesql runs in this stub; any other procedure name, or a well-known
        // procedure id other than 10, gets an error, where SQL Server would run the procedure.
        if (!proc.Equals("sp_executesql", StringComparison.OrdinalIgnoreCase))
        {
            SendError("Stand-in runs only sp_executesql, not " + proc);
            return;
        }
        Execute((string)values[0].Value!, values.Skip(2).ToList());
    }

    void Transaction(byte[] d)
    {
        int pos = BitConverter.ToInt32(d, 0);
        ushort request = BitConverter.ToUInt16(d, pos);
        var w = new TokenWriter();
        try
        {
            // Only begin (5), commit (7) and rollback (8) do anything here; other
            // transaction-manager requests, such as save points, get a plain DONE with nothing
            // done, unlike SQL Server. The descriptor is a per-session counter, and commit and
            // rollback ignore the descriptor and flags the client sends.
            if (request == 5)
            {
                Run("BEGIN");
                w.EnvChangeBytes(8, BitConverter.GetBytes(++transactionId), Array.Empty<byte>());
            }
            else if (request == 7 || request == 8)
            {
                Run(request == 7 ? "COMMIT" : "ROLLBACK");
                w.EnvChangeBytes((byte)(request == 7 ? 9 : 10), Array.Empty<byte>(), BitConverter.GetBytes(transactionId));
            }
            w.Done(0, 0);
        }
        catch (Exception ex)
        {
            w.Error(50000, 16, ex.Message);
            w.Done(0x0002, 0);
        }
        Send(w.ToArray());
    }

    void Run(string sql)
    {
        using var cmd = new NpgsqlCommand(sql, pg);
        cmd.ExecuteNonQuery();
    }

    void SendError(string message)
    {
        var w = new TokenWriter();
        w.Error(50000, 16, message);
        w.Done(0x0002, 0);
        Send(w.ToArray());
    }

    void Execute(string tsql, List<(string Name, object? Value)>? parameters)
    {
        var w = new TokenWriter();
        try
        {
            using var cmd = new NpgsqlCommand(TSql.ToPostgres(tsql), pg);
            foreach (var (name, value) in parameters ?? new())
                cmd.Parameters.Add(new NpgsqlParameter(name.TrimStart('@'), value ?? DBNull.Value));
            using NpgsqlDataReader rd = cmd.ExecuteReader();
            do
            {
                if (rd.FieldCount == 0) continue;
                var rows = new List<object[]>();
                while (rd.Read())
                {
                    object[] row = new object[rd.FieldCount];
                    rd.GetValues(row);
                    rows.Add(row);
                }
                w.Result(rd, rows, TSql.WrittenNames(tsql));
                w.Done(0x0010 | 0x0001, rows.Count, 0xC1);
            } while (rd.NextResult());
            w.Done(rd.RecordsAffected >= 0 ? 0x0010 : 0, Math.Max(rd.RecordsAffected, 0));
        }
        catch (Exception ex)
        {
            Console.WriteLine("Error: " + ex.Message + "\n  in: " + tsql);
            w = new TokenWriter();
            // Every failure comes back as error 50000 with severity 16 and the PostgreSQL message,
            // where SQL Server sends its own error number, severity and text.
            w.Error(50000, 16, ex.Message);
            w.Done(0x0002, 0);
        }
        Send(w.ToArray());
    }

    static byte[] Done(ushort status, long count) { var w = new TokenWriter(); w.Done(status, count); return w.ToArray(); }
}

/// <summary>Reads the values of an RPC request.</summary>
class Reader
{
    readonly byte[] d;
    public int Pos;
    public Reader(byte[] d) { this.d = d; }
    public byte U8() => d[Pos++];
    public ushort U16() { ushort v = BitConverter.ToUInt16(d, Pos); Pos += 2; return v; }
    public string Str(int chars) { string s = Encoding.Unicode.GetString(d, Pos, chars * 2); Pos += chars * 2; return s; }
    byte[] Bytes(int n) { byte[] b = d.AsSpan(Pos, n).ToArray(); Pos += n; return b; }

    public object? TypedValue()
    {
        byte type = U8();
        switch (type)
        {
            case 0xE7: case 0xEF: case 0xA7: case 0xAF: // nvarchar, nchar, varchar, char
            {
                ushort max = U16();
                Pos += 5; // collation
                byte[]? raw = max == 0xFFFF ? Plp() : Short();
                if (raw == null) return null;
                return type >= 0xE7 ? Encoding.Unicode.GetString(raw) : Encoding.Latin1.GetString(raw);
            }
            case 0xA5: case 0xAD: // varbinary, binary
            {
                ushort max = U16();
                return max == 0xFFFF ? Plp() : Short();
            }
            case 0x6A: case 0x6C: // decimal, numeric
            {
                U8(); U8();
                byte scale = U8();
                byte len = U8();
                if (len == 0) return null;
                bool positive = U8() == 1;
                var mag = new BigInteger(Bytes(len - 1), isUnsigned: true);
                decimal v = (decimal)mag / (decimal)BigInteger.Pow(10, scale);
                return positive ? v : -v;
            }
            case 0x2A: // datetime2
            {
                byte scale = U8();
                byte len = U8();
                if (len == 0) return null;
                byte[] b = Bytes(len);
                long time = 0;
                for (int i = len - 4; i >= 0; i--) time = (time << 8) | b[i];
                int days = b[len - 3] | (b[len - 2] << 8) | (b[len - 1] << 16);
                return new DateTime(1, 1, 1).AddDays(days).AddTicks(time * (long)Math.Pow(10, 7 - scale));
            }
            case 0x28: // date
            {
                byte len = U8();
                if (len == 0) return null;
                byte[] b = Bytes(3);
                return new DateTime(1, 1, 1).AddDays(b[0] | (b[1] << 8) | (b[2] << 16));
            }
            default: // fixed-length nullable types: int, bit, float, datetime, money
            {
                U8();
                byte len = U8();
                if (len == 0) return null;
                byte[] b = Bytes(len);
                return type switch
                {
                    0x26 => len switch { 1 => b[0], 2 => BitConverter.ToInt16(b), 4 => BitConverter.ToInt32(b), _ => BitConverter.ToInt64(b) },
                    0x68 => b[0] != 0,
                    0x6D => len == 4 ? BitConverter.ToSingle(b) : BitConverter.ToDouble(b),
                    0x6F => len == 4
                        ? new DateTime(1900, 1, 1).AddDays(BitConverter.ToUInt16(b)).AddMinutes(BitConverter.ToUInt16(b, 2))
                        : new DateTime(1900, 1, 1).AddDays(BitConverter.ToInt32(b)).AddMilliseconds(Math.Round(BitConverter.ToUInt32(b, 4) * 10 / 3.0)),
                    0x6E => (len == 4 ? BitConverter.ToInt32(b) : ((long)BitConverter.ToInt32(b) << 32) | BitConverter.ToUInt32(b, 4)) / 10000m,
                    _ => throw new NotSupportedException("TDS type 0x" + type.ToString("X2"))
                };
            }
        }
    }

    byte[]? Short()
    {
        ushort len = U16();
        return len == 0xFFFF ? null : Bytes(len);
    }

    byte[]? Plp()
    {
        ulong total = BitConverter.ToUInt64(d, Pos);
        Pos += 8;
        if (total == ulong.MaxValue) return null;
        var ms = new MemoryStream();
        while (true)
        {
            int chunk = BitConverter.ToInt32(d, Pos);
            Pos += 4;
            if (chunk == 0) break;
            ms.Write(Bytes(chunk));
        }
        return ms.ToArray();
    }
}

/// <summary>Writes the tokens of a reply.</summary>
class TokenWriter
{
    readonly MemoryStream w = new();
    public static readonly byte[] Collation = { 0x09, 0x04, 0xD0, 0x00, 0x34 };

    public byte[] ToArray() => w.ToArray();
    void U8(int v) => w.WriteByte((byte)v);
    void U16(int v) => w.Write(BitConverter.GetBytes((ushort)v));
    void I32(int v) => w.Write(BitConverter.GetBytes(v));
    void BVarchar(string s) { U8(s.Length); w.Write(Encoding.Unicode.GetBytes(s)); }
    void UsVarchar(string s) { U16(s.Length); w.Write(Encoding.Unicode.GetBytes(s)); }

    byte[] Token(Action<TokenWriter> body)
    {
        var t = new TokenWriter();
        body(t);
        return t.ToArray();
    }

    public void EnvChange(byte type, string newValue, string oldValue)
    {
        byte[] b = Token(t => { t.U8(type); t.BVarchar(newValue); t.BVarchar(oldValue); });
        U8(0xE3); U16(b.Length); w.Write(b);
    }

    public void EnvChangeBytes(byte type, byte[] newValue, byte[] oldValue)
    {
        byte[] b = Token(t => { t.U8(type); t.U8(newValue.Length); t.w.Write(newValue); t.U8(oldValue.Length); t.w.Write(oldValue); });
        U8(0xE3); U16(b.Length); w.Write(b);
    }

    public void LoginAck()
    {
        // The login acknowledgment always names TDS 7.4 and a fixed server name and version,
        // whatever the client offered, whereas SQL Server answers with the version it negotiates.
        byte[] b = Token(t => { t.U8(1); t.w.Write(new byte[] { 0x74, 0, 0, 0x04 }); t.BVarchar("Microsoft SQL Server"); t.w.Write(new byte[] { 15, 0, 0x07, 0xD0 }); });
        U8(0xAD); U16(b.Length); w.Write(b);
    }

    public void Error(int number, byte severity, string message)
    {
        if (message.Length > 4000) message = message.Substring(0, 4000);
        byte[] b = Token(t => { t.I32(number); t.U8(1); t.U8(severity); t.UsVarchar(message); t.BVarchar("stand-in"); t.BVarchar(""); t.I32(1); });
        U8(0xAA); U16(b.Length); w.Write(b);
    }

    /// <summary>SqlClient counts rows affected only from a DONE whose command is not a SELECT (0xC1).</summary>
    public void Done(int status, long count, int command = 0xC3)
    {
        U8(0xFD); U16(status); U16(command); w.Write(BitConverter.GetBytes(count));
    }

    enum Kind { Int, BigInt, Decimal, Float, Real, DateTime, Bit, NVarchar, Binary }

    /// <summary>
    /// COLMETADATA and one ROW token a row, with types taken from the PostgreSQL columns and names
    /// as the query writes them. A computed bigint (COUNT, SUM of int) goes back as int, as SQL
    /// Server gives it.
    /// </summary>
    public void Result(NpgsqlDataReader rd, List<object[]> rows, Dictionary<string, string> writtenNames)
    {
        int n = rd.FieldCount;
        var kinds = new Kind[n];
        var scales = new int[n];
        var precisions = new int[n];
        var schema = rd.GetColumnSchema();
        U8(0x81); U16(n);
        for (int c = 0; c < n; c++)
        {
            Type t = rd.GetFieldType(c);
            string pgType = rd.GetDataTypeName(c);
            Kind k = t == typeof(int) || t == typeof(short) || t == typeof(byte) ? Kind.Int
                : t == typeof(long) ? (schema[c].TableOID == 0 && rows.All(r => r[c] is DBNull || (long)r[c] is >= int.MinValue and <= int.MaxValue) ? Kind.Int : Kind.BigInt)
                : t == typeof(decimal) ? Kind.Decimal
                : t == typeof(double) ? Kind.Float
                : t == typeof(float) ? Kind.Real
                : t == typeof(DateTime) || t == typeof(DateOnly) ? Kind.DateTime
                : t == typeof(bool) ? Kind.Bit
                : t == typeof(byte[]) ? Kind.Binary
                : Kind.NVarchar;
            kinds[c] = k;
            U16(0); U16(0); // user type
            U16(0x0001 | 0x0008); // nullable, updatable unknown
            switch (k)
            {
                case Kind.Int: U8(0x26); U8(4); break;
                case Kind.BigInt: U8(0x26); U8(8); break;
                case Kind.Float: U8(0x6D); U8(8); break;
                case Kind.Real: U8(0x6D); U8(4); break;
                case Kind.DateTime: U8(0x6F); U8(8); break;
                case Kind.Bit: U8(0x68); U8(1); break;
                case Kind.Binary: U8(0xA5); U16(8000); break;
                case Kind.NVarchar: U8(0xE7); U16(8000); w.Write(Collation); break;
                case Kind.Decimal:
                    Match m = Regex.Match(pgType, @"\((\d+),(\d+)\)");
                    precisions[c] = m.Success ? int.Parse(m.Groups[1].Value) : 38;
                    scales[c] = m.Success ? int.Parse(m.Groups[2].Value)
                        : rows.Select(r => r[c] is decimal v ? v.Scale : 0).DefaultIfEmpty(0).Max();
                    U8(0x6A); U8(17); U8(precisions[c]); U8(scales[c]);
                    break;
            }
            string name = rd.GetName(c);
            BVarchar(name == "?column?" ? "" : writtenNames.GetValueOrDefault(name, name));
        }
        foreach (object[] row in rows)
        {
            U8(0xD1);
            for (int c = 0; c < n; c++)
            {
                object v = row[c];
                if (v is DBNull)
                {
                    if (kinds[c] == Kind.NVarchar || kinds[c] == Kind.Binary) U16(0xFFFF); else U8(0);
                    continue;
                }
                switch (kinds[c])
                {
                    case Kind.Int: U8(4); I32(Convert.ToInt32(v)); break;
                    case Kind.BigInt: U8(8); w.Write(BitConverter.GetBytes((long)v)); break;
                    case Kind.Float: U8(8); w.Write(BitConverter.GetBytes((double)v)); break;
                    case Kind.Real: U8(4); w.Write(BitConverter.GetBytes((float)v)); break;
                    case Kind.Bit: U8(1); U8((bool)v ? 1 : 0); break;
                    case Kind.Binary: { byte[] b = (byte[])v; U16(b.Length); w.Write(b); break; }
                    case Kind.DateTime:
                    {
                        DateTime dt = v is DateOnly d ? d.ToDateTime(TimeOnly.MinValue) : (DateTime)v;
                        U8(8);
                        I32((dt.Date - new DateTime(1900, 1, 1)).Days);
                        w.Write(BitConverter.GetBytes((uint)Math.Round(dt.TimeOfDay.TotalMilliseconds * 0.3)));
                        break;
                    }
                    case Kind.Decimal:
                    {
                        decimal dv = Math.Round((decimal)v, scales[c]);
                        BigInteger mag = BigInteger.Abs(new BigInteger(dv * Pow10(scales[c])));
                        byte[] bytes = new byte[16];
                        mag.TryWriteBytes(bytes, out _, isUnsigned: true);
                        U8(17); U8(dv < 0 ? 0 : 1); w.Write(bytes);
                        break;
                    }
                    default:
                    {
                        string s = v is string str ? str : Convert.ToString(v, System.Globalization.CultureInfo.InvariantCulture) ?? "";
                        // Strings are cut to 4000 characters here, to fit the nvarchar(4000)
                        // column declared above, while SQL Server returns an nvarchar(max) value
                        // in full.
                        if (s.Length > 4000) s = s.Substring(0, 4000);
                        byte[] b = Encoding.Unicode.GetBytes(s);
                        U16(b.Length); w.Write(b);
                        break;
                    }
                }
            }
        }
    }

    static decimal Pow10(int n) { decimal p = 1; for (int i = 0; i < n; i++) p *= 10; return p; }
}
