// SqlServerStandIn: a stand-in for SQL Server, used for running and testing PELBENOR.AppCommon5 on this machine.
// It speaks TDS 7.4 and runs the SQL on SQLite. This file: the TDS side of one client connection (PRELOGIN, LOGIN7,
// SQL_BATCH, RPC, transaction manager requests, ATTENTION) and the reply tokens.
using System.Buffers.Binary;
using System.Globalization;
using System.Net.Sockets;
using System.Text;

namespace StandIn;

public sealed class TdsConnection(TcpClient client, string dbPath, Dictionary<string, string> logins)
{
    const byte TypeBatch = 1, TypeRpc = 3, TypeReply = 4, TypeAttention = 6, TypeTransaction = 14, TypeLogin = 16, TypePrelogin = 18;
    const ushort DoneMore = 0x01, DoneError = 0x02, DoneCount = 0x10, DoneAttention = 0x20;
    // Chinese_PRC_CI_AS (LCID 0x0804, code page 936); the client echoes it on string parameters.
    static readonly byte[] Collation = [0x04, 0x08, 0xD0, 0x00, 0x00];
    static long lastTransaction;

    readonly NetworkStream net = client.GetStream();
    int packetSize = 4096;
    Engine? engine;
    long transaction; // descriptor of the open transaction, 0 when none

    public void Run()
    {
        try
        {
            using (client)
            while (ReadMessage() is (byte type, byte status, byte[] data))
            {
                if ((status & 0x08) != 0 && (status & 0x10) == 0 && engine is { InTransaction: true })
                {
                    engine.Exec("ROLLBACK"); // reset connection: a pooled connection starts without a transaction
                    transaction = 0;
                }
                switch (type)
                {
                    case TypePrelogin: Send(Prelogin()); break;
                    case TypeLogin: if (!Login(data)) return; break;
                    case TypeAttention: Send(Done(0xFD, DoneAttention, 0, 0)); break;
                    case TypeBatch or TypeRpc or TypeTransaction when engine != null: Send(Request(type, new TdsReader(data))); break;
                    default: Send(Error(new SqlError(4002, $"Unexpected TDS packet type {type}."), 0xFD)); break;
                }
            }
        }
        catch (Exception e) when (e is IOException or SocketException or ObjectDisposedException) { }
        catch (Exception e) { Console.Error.WriteLine($"connection ended: {e}"); }
        finally { engine?.Dispose(); }
    }

    // ---- packets ----

    (byte Type, byte Status, byte[] Data)? ReadMessage()
    {
        var data = new MemoryStream();
        var header = new byte[8];
        byte type = 0, status = 0;
        for (bool first = true; ; first = false)
        {
            if (!ReadExact(header)) return null;
            var body = new byte[BinaryPrimitives.ReadUInt16BigEndian(header.AsSpan(2)) - 8];
            if (!ReadExact(body)) return null;
            if (first) (type, status) = (header[0], header[1]);
            data.Write(body);
            if ((header[1] & 0x01) != 0) return (type, status, data.ToArray());
        }
    }

    bool ReadExact(byte[] buf)
    {
        for (int got = 0, n; got < buf.Length; got += n)
            if ((n = net.Read(buf, got, buf.Length - got)) == 0) return false;
        return true;
    }

    /// <summary>Sends a reply split into packets of the negotiated size, status 0x01 on the last.</summary>
    void Send(TdsBuf payload)
    {
        var data = payload.ToArray();
        var outp = new MemoryStream();
        int max = packetSize - 8, off = 0;
        byte id = 1;
        do
        {
            int n = Math.Min(max, data.Length - off);
            bool last = off + n >= data.Length;
            outp.Write([TypeReply, (byte)(last ? 1 : 0), (byte)((n + 8) >> 8), (byte)(n + 8), 0, 0x33, id++, 0]);
            outp.Write(data, off, n);
            off += n;
        } while (off < data.Length);
        net.Write(outp.GetBuffer(), 0, (int)outp.Length);
    }

    // ---- login ----

    static TdsBuf Prelogin()
    {
        // options VERSION(6), ENCRYPTION(1) = 0x02 not supported, INSTOPT(1), THREADID(0), MARS(1); then the data
        var b = new TdsBuf();
        (byte Token, int Len)[] options = [(0, 6), (1, 1), (2, 1), (3, 0), (4, 1)];
        int offset = options.Length * 5 + 1;
        foreach (var (token, len) in options) { b.U8(token); b.U16BE(offset); b.U16BE(len); offset += len; }
        b.U8(0xFF);
        b.Bytes([16, 0, 0x03, 0xE8, 0, 0]); // 16.0.1000
        b.U8(0x02);
        b.U8(0x00);
        b.U8(0x00);
        return b;
    }

    bool Login(byte[] d)
    {
        string Field(int at, bool password = false)
        {
            int off = BinaryPrimitives.ReadUInt16LittleEndian(d.AsSpan(at)), len = BinaryPrimitives.ReadUInt16LittleEndian(d.AsSpan(at + 2)) * 2;
            var bytes = d.AsSpan(off, len).ToArray();
            if (password)
                for (int i = 0; i < bytes.Length; i++) { int x = bytes[i] ^ 0xA5; bytes[i] = (byte)((x >> 4) | ((x & 0x0F) << 4)); }
            return Encoding.Unicode.GetString(bytes);
        }
        int requested = BinaryPrimitives.ReadInt32LittleEndian(d.AsSpan(8));
        string user = Field(40), password = Field(44, true), database = Field(68);
        if (!logins.TryGetValue(user, out var expected) || expected != password)
        {
            Send(Error(new SqlError(18456, $"Login failed for user '{user}'.", 14), 0xFD));
            return false;
        }
        // The database named in LOGIN7 is only echoed in the ENVCHANGE below; the engine always
        // opens dbPath, whereas SQL Server would switch to that database or refuse the login.
        engine = new Engine(dbPath);
        string oldSize = packetSize.ToString();
        packetSize = requested is >= 512 and <= 32767 ? requested : 4096;

        var b = new TdsBuf();
        b.Token(0xAD, t => { t.U8(1); t.Bytes([0x74, 0x00, 0x00, 0x04]); t.BVarChar("SqlServerStandIn"); t.Bytes([16, 0, 0x03, 0xE8]); });
        b.Token(0xE3, t => { t.U8(1); t.BVarChar(database == "" ? "master" : database); t.BVarChar("master"); });
        // The collation sent here is fixed, whatever the SQLite file holds; SQL Server reports the
        // collation of the database.
        b.Token(0xE3, t => { t.U8(7); t.U8(Collation.Length); t.Bytes(Collation); t.U8(0); });
        b.Token(0xE3, t => { t.U8(4); t.BVarChar(packetSize.ToString()); t.BVarChar(oldSize); });
        b.Append(Done(0xFD, 0, 0, 0));
        Send(b);
        return true;
    }

    // ---- requests ----

    TdsBuf Request(byte type, TdsReader r)
    {
        r.Skip(r.I32() - 4); // ALL_HEADERS
        var results = new List<StatementResult>();
        var b = new TdsBuf();
        bool rpc = type == TypeRpc;
        try
        {
            if (type == TypeBatch)
                engine!.RunBatch(r.Ucs2(r.Remaining / 2), new Dictionary<string, object?>(StringComparer.OrdinalIgnoreCase), results);
            else if (type == TypeTransaction)
                return Transaction(r);
            else
            {
                int nameLen = r.U16();
                // Of the special procedure ids, only 10 (sp_executesql) is accepted; SQL Server
                // also runs the others, such as sp_prepare and sp_execute, by id.
                string name = nameLen == 0xFFFF
                    ? (r.U16() == 10 ? "sp_executesql" : throw new SqlError(2812, "Could not find stored procedure (special procedure id)."))
                    : Engine.ReadName(SqlText.Lex(r.Ucs2(nameLen)), 0).Name;
                r.U16(); // option flags
                var args = new List<(string, object?)>();
                while (r.Remaining > 0)
                {
                    var pname = r.BVarChar();
                    r.U8(); // status (output parameters are treated as input)
                    args.Add((pname == "" || pname.StartsWith('@') ? pname : "@" + pname, ReadValue(r)));
                }
                engine!.RunProcedure(name, args, results);
            }
        }
        catch (Exception e) // SQLite and stand-in errors go back as ERROR tokens; the connection stays usable
        {
            foreach (var res in results) WriteResult(b, res, rpc ? (byte)0xFF : (byte)0xFD, DoneMore);
            b.Append(Error(e as SqlError ?? new SqlError(50000, e.Message), rpc ? (byte)0xFE : (byte)0xFD));
            return b;
        }
        for (int i = 0; i < results.Count; i++)
            WriteResult(b, results[i], rpc ? (byte)0xFF : (byte)0xFD, rpc || i < results.Count - 1 ? DoneMore : (ushort)0);
        if (rpc)
        {
            // The return status is always 0, whereas SQL Server sends the value the procedure
            // returned.
            b.U8(0x79); b.I32(0); // RETURNSTATUS
            b.Append(Done(0xFE, 0, 0, 0));
        }
        else if (results.Count == 0) b.Append(Done(0xFD, 0, 0, 0));
        return b;
    }

    TdsBuf Transaction(TdsReader r)
    {
        int request = r.U16();
        // Only begin, commit and rollback are mapped, and nothing after the request type is read,
        // so the isolation level and name given with a begin are ignored; SQL Server also handles
        // save points and applies that isolation level.
        string sql = request switch { 5 => "BEGIN IMMEDIATE", 7 => "COMMIT", 8 => "ROLLBACK", _ => throw new SqlError(4002, $"Transaction manager request {request} is not supported.") };
        engine!.Exec(sql);
        var b = new TdsBuf();
        if (request == 5)
        {
            transaction = Interlocked.Increment(ref lastTransaction);
            b.Token(0xE3, t => { t.U8(8); t.U8(8); t.I64(transaction); t.U8(0); });
        }
        else
        {
            long old = transaction;
            transaction = 0;
            b.Token(0xE3, t => { t.U8(request == 7 ? 9 : 10); t.U8(0); t.U8(8); t.I64(old); });
        }
        b.Append(Done(0xFD, 0, 0, 0));
        return b;
    }

    /// <summary>Reads one RPC parameter value (TYPE_INFO then the value) as a value to bind on SQLite.</summary>
    static object? ReadValue(TdsReader r)
    {
        byte type = r.U8();
        switch (type)
        {
            case 0x26: case 0x68: case 0x6D: case 0x6F: // INTN, BITN, FLTN, DATETIMN
            {
                r.U8(); // max length
                int len = r.U8();
                if (len == 0) return null;
                var v = r.Bytes(len);
                return (type, len) switch
                {
                    (0x26, 1) => (long)v[0],
                    (0x26, 2) => (long)BinaryPrimitives.ReadInt16LittleEndian(v),
                    (0x26, 4) => (long)BinaryPrimitives.ReadInt32LittleEndian(v),
                    (0x26, 8) => BinaryPrimitives.ReadInt64LittleEndian(v),
                    (0x68, _) => v[0] != 0 ? 1L : 0L,
                    (0x6D, 4) => (double)BinaryPrimitives.ReadSingleLittleEndian(v),
                    (0x6D, 8) => BinaryPrimitives.ReadDoubleLittleEndian(v),
                    (0x6F, 4) => DateText(new DateTime(1900, 1, 1).AddDays(BinaryPrimitives.ReadUInt16LittleEndian(v))
                                         .AddMinutes(BinaryPrimitives.ReadUInt16LittleEndian(v.AsSpan(2)))),
                    (0x6F, 8) => DateText(new DateTime(1900, 1, 1).AddDays(BinaryPrimitives.ReadInt32LittleEndian(v))
                                         .AddMilliseconds(Math.Round(BinaryPrimitives.ReadUInt32LittleEndian(v.AsSpan(4)) * 10 / 3.0))),
                    _ => throw new SqlError(8016, $"Bad length {len} for parameter type 0x{type:X2}."),
                };
            }
            case 0x6A: case 0x6C: // NUMERIC, DECIMAL
            {
                r.U8(); r.U8(); // max length, precision
                byte scale = r.U8();
                int len = r.U8();
                if (len == 0) return null;
                bool positive = r.U8() == 1;
                var mag = new byte[16];
                r.Bytes(len - 1).CopyTo(mag, 0);
                // NUMERIC and DECIMAL arguments are bound as double, so digits beyond double
                // precision are lost; SQL Server keeps them exact.
                return (double)new decimal(BitConverter.ToInt32(mag, 0), BitConverter.ToInt32(mag, 4), BitConverter.ToInt32(mag, 8), !positive, scale);
            }
            case 0xE7: case 0xEF: case 0xA7: case 0xAF: // NVARCHAR, NCHAR, BIGVARCHAR, BIGCHAR
            {
                int max = r.U16();
                var collation = r.Bytes(5);
                byte[]? bytes;
                if (max == 0xFFFF) // PLP: total length, then chunks ending with a zero-length one
                {
                    if (r.U64() == ulong.MaxValue) return null;
                    var ms = new MemoryStream();
                    for (int n; (n = r.I32()) != 0;) ms.Write(r.Bytes(n));
                    bytes = ms.ToArray();
                }
                else
                {
                    int len = r.U16();
                    if (len == 0xFFFF) return null;
                    bytes = r.Bytes(len);
                }
                return type is 0xE7 or 0xEF ? Encoding.Unicode.GetString(bytes) : CodePage(collation).GetString(bytes);
            }
            default:
                throw new SqlError(8016, $"The stand-in does not support RPC parameter type 0x{type:X2}.");
        }
    }

    static Encoding CodePage(byte[] collation)
    {
        Encoding.RegisterProvider(CodePagesEncodingProvider.Instance);
        int lcid = collation[0] | collation[1] << 8 | (collation[2] & 0x0F) << 16;
        int cp = collation[4] != 0 ? 1252 : lcid switch { 0x0804 or 0x1004 => 936, 0x0404 or 0x0C04 => 950, 0x0411 => 932, 0x0412 => 949, _ => 1252 };
        return Encoding.GetEncoding(cp);
    }

    static string DateText(DateTime d) => d.ToString(d.Millisecond != 0 ? "yyyy-MM-dd HH:mm:ss.fff" : "yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture);

    // ---- reply tokens ----

    static TdsBuf Done(byte token, ushort status, ushort curCmd, long count)
    {
        var b = new TdsBuf();
        b.U8(token); b.U16(status); b.U16(curCmd); b.I64(count);
        return b;
    }

    static TdsBuf Error(SqlError e, byte doneToken)
    {
        var b = new TdsBuf();
        b.Token(0xAA, t =>
        {
            t.I32(e.Number); t.U8(1); t.U8(e.Class);
            t.U16(e.Message.Length); t.Ucs2(e.Message);
            t.BVarChar("SqlServerStandIn"); t.BVarChar(""); t.I32(1);
        });
        b.Append(Done(doneToken, DoneError, 0, 0));
        return b;
    }

    static void WriteResult(TdsBuf b, StatementResult res, byte doneToken, ushort more)
    {
        if (res.Columns is { } cols)
        {
            b.U8(0x81); b.U16(cols.Count); // COLMETADATA
            foreach (var c in cols)
            {
                // Every column is described as nullable, and any type other than the five in the
                // switch goes out as nvarchar(max) with the fixed collation; SQL Server reports
                // each column's real nullability and type.
                b.I32(0); b.U16(0x0001); // user type, flags: nullable
                switch (c.Type)
                {
                    case ColType.Int4: b.U8(0x26); b.U8(4); break;
                    case ColType.Int8: b.U8(0x26); b.U8(8); break;
                    case ColType.Bit: b.U8(0x68); b.U8(1); break;
                    case ColType.Float: b.U8(0x6D); b.U8(8); break;
                    case ColType.DateTime: b.U8(0x6F); b.U8(8); break;
                    default: b.U8(0xE7); b.U16(0xFFFF); b.Bytes(Collation); break;
                }
                b.BVarChar(c.Name.Length > 255 ? c.Name[..255] : c.Name);
            }
            foreach (var row in res.Rows)
            {
                b.U8(0xD1); // ROW
                for (int i = 0; i < cols.Count; i++) WriteValue(b, cols[i].Type, row[i]);
            }
        }
        ushort status = (ushort)(more | (res.RecordsAffected >= 0 ? DoneCount : 0));
        b.Append(Done(doneToken, status, res.CurCmd, Math.Max(res.RecordsAffected, 0)));
    }

    static void WriteValue(TdsBuf b, ColType type, object? v)
    {
        switch (type)
        {
            case ColType.Int4 when AsLong(v) is long l: b.U8(4); b.I32(unchecked((int)l)); break;
            case ColType.Int8 when AsLong(v) is long l: b.U8(8); b.I64(l); break;
            case ColType.Bit when AsLong(v) is long l: b.U8(1); b.U8(l != 0 ? 1 : 0); break;
            case ColType.Float when AsDouble(v) is double d: b.U8(8); b.I64(BitConverter.DoubleToInt64Bits(d)); break;
            case ColType.DateTime when AsDate(v) is DateTime t:
                int days = (t.Date - new DateTime(1900, 1, 1)).Days;
                long ticks = (long)Math.Round(t.TimeOfDay.TotalMilliseconds * 0.3);
                if (ticks >= 300L * 86400) { days++; ticks = 0; }
                b.U8(8); b.I32(days); b.I32((int)ticks);
                break;
            case ColType.NVarChar when v != null:
                var bytes = Encoding.Unicode.GetBytes(AsText(v));
                b.I64(bytes.Length); // PLP: total length, one chunk, terminator
                if (bytes.Length > 0) { b.I32(bytes.Length); b.Bytes(bytes); }
                b.I32(0);
                break;
            case ColType.NVarChar: b.I64(-1); break; // PLP NULL
            // A value that does not convert to the column's type goes out as NULL, and the
            // statement still succeeds.
            default: b.U8(0); break;                 // N-type NULL (or a value that does not convert)
        }
    }

    static long? AsLong(object? v) => v switch
    {
        long l => l,
        double d => (long)d,
        string s when long.TryParse(s.Trim(), NumberStyles.Integer, CultureInfo.InvariantCulture, out var l) => l,
        string s when double.TryParse(s.Trim(), NumberStyles.Float, CultureInfo.InvariantCulture, out var d) => (long)d,
        string s when bool.TryParse(s.Trim(), out var f) => f ? 1 : 0,
        _ => null,
    };

    static double? AsDouble(object? v) => v switch
    {
        long l => l,
        double d => d,
        string s when double.TryParse(s.Trim(), NumberStyles.Float, CultureInfo.InvariantCulture, out var d) => d,
        _ => null,
    };

    static readonly string[] DateFormats =
    [
        "yyyy-MM-dd HH:mm:ss", "yyyy-MM-dd HH:mm:ss.FFFFFFF", "yyyy-MM-ddTHH:mm:ss.FFFFFFF", "yyyy-MM-dd",
        "yyyy/M/d H:mm:ss", "yyyy/M/d H:mm:ss.FFFFFFF", "yyyy/M/d H:mm", "yyyy/M/d", "yyyy-M-d H:mm:ss", "yyyy-M-d",
        "yyyy.M.d H:mm:ss", "yyyy.M.d", "yyyyMMdd", "yyyy年M月d日 H:mm:ss", "yyyy年M月d日 H时m分s秒", "yyyy年M月d日",
    ];

    internal static DateTime? AsDate(object? v)
    {
        if (v is not string s) return null;
        s = s.Trim();
        var styles = DateTimeStyles.AllowWhiteSpaces;
        if (DateTime.TryParseExact(s, DateFormats, CultureInfo.InvariantCulture, styles, out var d)
            || DateTime.TryParse(s, CultureInfo.InvariantCulture, styles, out d)
            || DateTime.TryParse(s, CultureInfo.CurrentCulture, styles, out d))
            return d.Year >= 1753 ? d : null;
        return null;
    }

    static string AsText(object v) => v switch
    {
        string s => s,
        long l => l.ToString(CultureInfo.InvariantCulture),
        double d => d.ToString(CultureInfo.InvariantCulture),
        byte[] bytes => "0x" + Convert.ToHexString(bytes),
        _ => Convert.ToString(v, CultureInfo.InvariantCulture) ?? "",
    };
}

/// <summary>Builds a reply payload (little-endian unless named otherwise).</summary>
public sealed class TdsBuf
{
    readonly MemoryStream m = new();
    public void U8(int v) => m.WriteByte((byte)v);
    public void U16(int v) { U8(v); U8(v >> 8); }
    public void U16BE(int v) { U8(v >> 8); U8(v); }
    public void I32(int v) { U16(v); U16(v >> 16); }
    public void I64(long v) { I32((int)v); I32((int)(v >> 32)); }
    public void Bytes(ReadOnlySpan<byte> b) => m.Write(b);
    public void Ucs2(string s) => Bytes(Encoding.Unicode.GetBytes(s));
    public void BVarChar(string s) { U8(s.Length); Ucs2(s); }
    public void Append(TdsBuf other) => Bytes(other.ToArray());
    public byte[] ToArray() => m.ToArray();

    /// <summary>A token with a 2-byte length before its body.</summary>
    public void Token(byte token, Action<TdsBuf> body)
    {
        var t = new TdsBuf();
        body(t);
        var bytes = t.ToArray();
        U8(token); U16(bytes.Length); Bytes(bytes);
    }
}

/// <summary>Reads a request payload (little-endian).</summary>
public sealed class TdsReader(byte[] d)
{
    int p;
    public int Remaining => d.Length - p;
    public byte[] Bytes(int n) { if (n < 0 || n > Remaining) throw new SqlError(4002, "Malformed TDS request."); p += n; return d[(p - n)..p]; }
    public void Skip(int n) => Bytes(n);
    public byte U8() => Bytes(1)[0];
    public int U16() => BinaryPrimitives.ReadUInt16LittleEndian(Bytes(2));
    public int I32() => BinaryPrimitives.ReadInt32LittleEndian(Bytes(4));
    public ulong U64() => BinaryPrimitives.ReadUInt64LittleEndian(Bytes(8));
    public string Ucs2(int chars) => Encoding.Unicode.GetString(Bytes(chars * 2));
    public string BVarChar() => Ucs2(U8());
}
