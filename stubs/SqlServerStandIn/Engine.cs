// SqlServerStandIn: a stand-in for SQL Server, used for running and testing PELBENOR.AppCommon5 on this machine.
// It speaks TDS 7.4 and runs the SQL on SQLite. This file: one SQLite connection per client connection; runs batches
// statement by statement, binds parameters, keeps CREATE PROCEDURE bodies in the table __procedures and runs them.
// datetime and date columns get the collation TIME: values that both read as dates compare as points in time.
using Microsoft.Data.Sqlite;
using SQLitePCL;

namespace StandIn;

public enum ColType { Int4, Int8, Bit, Float, DateTime, NVarChar }

public sealed record Column(string Name, ColType Type);

public sealed class StatementResult
{
    public List<Column>? Columns;            // null: the statement returned no rows
    public List<object?[]> Rows = new();
    public int RecordsAffected = -1;         // -1: no count (not INSERT/UPDATE/DELETE)
    public byte CurCmd;                      // TDS DONE CurCmd: 0xC1 SELECT, 0xC3 INSERT, 0xC4 DELETE, 0xC5 UPDATE
}

/// <summary>An error sent back to the client as an ERROR token with this number and class.</summary>
public sealed class SqlError(int number, string message, byte cls = 16) : Exception(message)
{
    public int Number { get; } = number;
    public byte Class { get; } = cls;
}

public sealed class Engine : IDisposable
{
    public const string TimeCollation = "TIME";

    readonly SqliteConnection conn;

    public Engine(string dbPath)
    {
        conn = new SqliteConnection($"Data Source={dbPath};Pooling=False");
        conn.Open();
        conn.CreateCollation(TimeCollation, (x, y) =>
            TdsConnection.AsDate(x) is DateTime a && TdsConnection.AsDate(y) is DateTime b ? a.CompareTo(b) : string.CompareOrdinal(x, y));
        Exec("PRAGMA busy_timeout = 30000"); // concurrent connections wait for the lock rather than fail
    }

    public void Dispose() => conn.Dispose();

    public bool InTransaction => raw.sqlite3_get_autocommit(conn.Handle) == 0;

    public void Exec(string sql)
    {
        using var cmd = conn.CreateCommand();
        cmd.CommandText = sql;
        cmd.ExecuteNonQuery();
    }

    public void EnsureProcedureTable() =>
        Exec("CREATE TABLE IF NOT EXISTS __procedures (name TEXT PRIMARY KEY COLLATE NOCASE, params TEXT NOT NULL, body TEXT NOT NULL)");

    /// <summary>Runs a T-SQL batch statement by statement; args are keyed "@name" (case-insensitive).</summary>
    public void RunBatch(string text, Dictionary<string, object?> args, List<StatementResult> results)
    {
        var toks = SqlText.Lex(text);
        foreach (var (start, end) in SqlText.SplitStatements(toks))
        {
            var stmt = toks.GetRange(start, end - start);
            var w = SqlText.Words(stmt, 2);
            if (w[0] == "CREATE" && w.Count > 1 && w[1] is "PROC" or "PROCEDURE")
            {
                // the procedure body is the rest of the batch
                DefineProcedure(toks.GetRange(start, toks.Count - start));
                results.Add(new StatementResult());
                return;
            }
            results.Add(RunStatement(stmt, w[0], args));
        }
    }

    StatementResult RunStatement(List<Tok> stmt, string firstWord, Dictionary<string, object?> args)
    {
        using var cmd = conn.CreateCommand();
        cmd.CommandText = SqlText.Rewrite(stmt);
        foreach (var name in SqlText.ParamNames(stmt))
        {
            if (!args.TryGetValue(name, out var v)) throw new SqlError(137, $"Must declare the scalar variable \"{name}\".", 15);
            cmd.Parameters.AddWithValue(name, v ?? DBNull.Value);
        }
        using var r = cmd.ExecuteReader();
        var res = new StatementResult();
        if (r.FieldCount == 0)
        {
            res.CurCmd = firstWord switch { "INSERT" or "REPLACE" => 0xC3, "DELETE" or "TRUNCATE" => 0xC4, "UPDATE" => 0xC5, _ => 0 };
            if (res.CurCmd != 0) res.RecordsAffected = r.RecordsAffected;
            return res;
        }
        int n = r.FieldCount;
        while (r.Read())
        {
            var row = new object?[n];
            for (int i = 0; i < n; i++) row[i] = r.IsDBNull(i) ? null : r.GetValue(i);
            res.Rows.Add(row);
        }
        var decl = DeclaredTypes(cmd.CommandText, n);
        res.Columns = Enumerable.Range(0, n).Select(i => new Column(r.GetName(i),
            TypeFromDeclared(decl[i]) ?? TypeFromValue(res.Rows.Select(row => row[i]).FirstOrDefault(v => v != null)))).ToList();
        res.RecordsAffected = res.Rows.Count;
        res.CurCmd = 0xC1;
        return res;
    }

    /// <summary>The declared column types (null for expressions). SqliteDataReader.GetDataTypeName cannot be used:
    /// for a column with no declared type it names the storage class of the current value, which looks the same
    /// as a declared INTEGER.</summary>
    string?[] DeclaredTypes(string sql, int n)
    {
        var result = new string?[n];
        if (raw.sqlite3_prepare_v2(conn.Handle, sql, out sqlite3_stmt stmt) != raw.SQLITE_OK) return result;
        using (stmt)
            for (int i = 0; i < n && i < raw.sqlite3_column_count(stmt); i++)
                result[i] = raw.sqlite3_column_decltype(stmt, i).utf8_to_string();
        return result;
    }

    static ColType? TypeFromDeclared(string? decl)
    {
        if (string.IsNullOrWhiteSpace(decl)) return null;
        var t = decl.Trim().ToLowerInvariant().Split('(', ' ', '\t', '\n')[0].Trim('[', ']', '"');
        return t switch
        {
            "int" or "integer" or "smallint" or "tinyint" => ColType.Int4,
            "bigint" => ColType.Int8,
            "bit" => ColType.Bit,
            "decimal" or "numeric" or "money" or "smallmoney" or "float" or "real" or "double" => ColType.Float,
            "datetime" or "date" or "smalldatetime" or "datetime2" => ColType.DateTime,
            _ => ColType.NVarChar,
        };
    }

    static ColType TypeFromValue(object? v) => v switch
    {
        long => ColType.Int8,
        double => ColType.Float,
        _ => ColType.NVarChar,
    };

    // ---- stored procedures ----

    void DefineProcedure(List<Tok> toks)
    {
        int i = toks.FindIndex(t => t.IsWord("PROC", "PROCEDURE")) + 1;
        var (name, next) = ReadName(toks, i);
        int depth = 0, asAt = -1;
        for (int j = next; j < toks.Count && asAt < 0; j++)
        {
            if (toks[j].IsPunct('(')) depth++;
            else if (toks[j].IsPunct(')')) depth--;
            else if (depth == 0 && toks[j].IsWord("AS")) asAt = j;
        }
        if (name == "" || asAt < 0) throw new SqlError(102, "Incorrect syntax near 'PROCEDURE': expected CREATE PROCEDURE name [@p type, ...] AS statement.", 15);
        var ps = SqlText.Join(toks.GetRange(next, asAt - next)).Trim();
        if (ps.StartsWith('(') && ps.EndsWith(')')) ps = ps[1..^1].Trim();
        var body = SqlText.Join(toks.Skip(asAt + 1)).Trim().TrimEnd(';').Trim();
        if (FindProcedure(name) != null)
            throw new SqlError(2714, $"There is already an object named '{name}' in the database.");
        using var cmd = conn.CreateCommand();
        cmd.CommandText = "INSERT INTO __procedures (name, params, body) VALUES ($n, $p, $b)";
        cmd.Parameters.AddWithValue("$n", name);
        cmd.Parameters.AddWithValue("$p", ps);
        cmd.Parameters.AddWithValue("$b", body);
        cmd.ExecuteNonQuery();
    }

    /// <summary>Reads a possibly qualified name ([dbo].[x], dbo.x, x) starting at i; returns its last part.</summary>
    public static (string Name, int Next) ReadName(List<Tok> toks, int i)
    {
        string name = "";
        while (i < toks.Count && toks[i].Blank) i++;
        while (i < toks.Count && (toks[i].Kind is TokKind.Word or TokKind.Quoted || toks[i].IsPunct('.')))
        {
            if (!toks[i].IsPunct('.')) name = toks[i].Name;
            i++;
        }
        return (name, i);
    }

    (string Params, string Body)? FindProcedure(string name)
    {
        using var cmd = conn.CreateCommand();
        cmd.CommandText = "SELECT params, body FROM __procedures WHERE name = $n";
        cmd.Parameters.AddWithValue("$n", name);
        using var r = cmd.ExecuteReader();
        return r.Read() ? (r.GetString(0), r.GetString(1)) : null;
    }

    /// <summary>The parameter names of a declaration such as "@a int, @b nvarchar(10)".</summary>
    static List<string> ParseParams(string decl) =>
        SqlText.SplitCommas(SqlText.Lex(decl)).Select(part => part.FirstOrDefault(t => t.Kind == TokKind.Param).Text)
            .Where(name => name != null).ToList();

    /// <summary>Runs a procedure (sp_executesql or one kept by CREATE PROCEDURE) called by RPC.</summary>
    public void RunProcedure(string name, List<(string Name, object? Value)> rpcArgs, List<StatementResult> results)
    {
        var args = new Dictionary<string, object?>(StringComparer.OrdinalIgnoreCase);
        if (name.Equals("sp_executesql", StringComparison.OrdinalIgnoreCase))
        {
            if (rpcArgs.Count == 0 || rpcArgs[0].Value is not string stmt)
                throw new SqlError(201, "Procedure or function 'sp_executesql' expects parameter '@statement', which was not supplied.");
            var declared = rpcArgs.Count > 1 && rpcArgs[1].Value is string ps ? ParseParams(ps) : new();
            for (int i = 2; i < rpcArgs.Count; i++)
            {
                var n = rpcArgs[i].Name != "" ? rpcArgs[i].Name : i - 2 < declared.Count ? declared[i - 2] : "";
                args[n] = rpcArgs[i].Value;
            }
            RunBatch(stmt, args, results);
            return;
        }
        var proc = FindProcedure(name) ?? throw new SqlError(2812, $"Could not find stored procedure '{name}'.");
        var pars = ParseParams(proc.Params);
        for (int i = 0; i < rpcArgs.Count; i++)
        {
            if (rpcArgs[i].Name != "") args[rpcArgs[i].Name] = rpcArgs[i].Value;
            else if (i < pars.Count) args[pars[i]] = rpcArgs[i].Value;
        }
        if (pars.FirstOrDefault(p => !args.ContainsKey(p)) is string missing)
            throw new SqlError(201, $"Procedure or function '{name}' expects parameter '{missing}', which was not supplied.");
        RunBatch(proc.Body, args, results);
    }
}
