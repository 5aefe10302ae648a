// SqlServerStandIn: a stand-in for SQL Server, used for running and testing PELBENOR.AppCommon5 on this machine.
// It speaks TDS 7.4 and runs the SQL on SQLite. This file: a small T-SQL lexer, splitting of scripts and batches
// into statements, and the few rewrites T-SQL needs to run on SQLite (and only these):
//   TOP n -> LIMIT n, TRUNCATE TABLE -> DELETE FROM, GETDATE() -> datetime('now','localtime'), 1='1' -> 1=1,
//   int IDENTITY(1,1) PRIMARY KEY -> INTEGER PRIMARY KEY AUTOINCREMENT, (n)varchar(max) -> (n)varchar(4000),
//   and in CREATE TABLE a datetime or date column gets COLLATE TIME (Engine).
using System.Text;
using System.Text.RegularExpressions;

namespace StandIn;

public enum TokKind { Space, Comment, Word, Quoted, String, Number, Param, Punct }

public readonly record struct Tok(TokKind Kind, string Text)
{
    public bool IsWord(params string[] words)
    {
        var text = Text;
        return Kind == TokKind.Word && words.Any(w => string.Equals(w, text, StringComparison.OrdinalIgnoreCase));
    }
    public bool IsPunct(char c) => Kind == TokKind.Punct && Text[0] == c;
    public bool Blank => Kind is TokKind.Space or TokKind.Comment;
    /// <summary>Identifier text without [ ] or " " quotes.</summary>
    public string Name => Kind == TokKind.Quoted ? Text[1..^1].Replace("]]", "]") : Text;
}

public static class SqlText
{
    public static List<Tok> Lex(string s)
    {
        var toks = new List<Tok>();
        int i = 0, n = s.Length;
        static bool WordChar(char c) => char.IsLetterOrDigit(c) || c is '_' or '#' or '$';
        while (i < n)
        {
            char c = s[i], d = i + 1 < n ? s[i + 1] : '\0';
            int j = i + 1;
            TokKind kind;
            if (char.IsWhiteSpace(c)) { while (j < n && char.IsWhiteSpace(s[j])) j++; kind = TokKind.Space; }
            else if (c == '-' && d == '-') { while (j < n && s[j] != '\n') j++; kind = TokKind.Comment; }
            else if (c == '/' && d == '*') { j = s.IndexOf("*/", i + 2, StringComparison.Ordinal); j = j < 0 ? n : j + 2; kind = TokKind.Comment; }
            else if (c is '\'' or '[' or '"')
            {
                char close = c == '[' ? ']' : c;
                while (j < n && !(s[j] == close && !(j + 1 < n && s[j + 1] == close))) j += s[j] == close ? 2 : 1;
                j = Math.Min(j + 1, n);
                kind = c == '\'' ? TokKind.String : TokKind.Quoted;
            }
            else if (c == '@' && d == '@') { j = i + 2; while (j < n && WordChar(s[j])) j++; kind = TokKind.Word; }
            else if (c == '@' && WordChar(d)) { while (j < n && WordChar(s[j])) j++; kind = TokKind.Param; }
            else if (char.IsDigit(c) || (c == '.' && char.IsDigit(d))) { while (j < n && (char.IsLetterOrDigit(s[j]) || s[j] == '.')) j++; kind = TokKind.Number; }
            else if (WordChar(c)) { while (j < n && WordChar(s[j])) j++; kind = TokKind.Word; }
            else kind = TokKind.Punct;
            toks.Add(new Tok(kind, s[i..j]));
            i = j;
        }
        return toks;
    }

    /// <summary>Splits a script into batches at lines holding only GO.</summary>
    public static List<string> SplitGo(string script)
    {
        var batches = new List<string>();
        var cur = new StringBuilder();
        foreach (var line in script.Replace("\r\n", "\n").Split('\n'))
        {
            if (Regex.IsMatch(line, @"^\s*GO\s*(\d+\s*)?$", RegexOptions.IgnoreCase)) { batches.Add(cur.ToString()); cur.Clear(); }
            else cur.Append(line).Append('\n');
        }
        batches.Add(cur.ToString());
        return batches.Where(b => Lex(b).Any(t => !t.Blank)).ToList();
    }

    /// <summary>Statements of a batch as token ranges [start, end), split at ';', empty ones left out.</summary>
    public static List<(int Start, int End)> SplitStatements(List<Tok> toks)
    {
        var list = new List<(int, int)>();
        int start = 0;
        for (int i = 0; i <= toks.Count; i++)
        {
            if (i < toks.Count && !toks[i].IsPunct(';')) continue;
            if (toks.Skip(start).Take(i - start).Any(t => !t.Blank)) list.Add((start, i));
            start = i + 1;
        }
        return list;
    }

    /// <summary>The first few words (upper case), comments and spaces skipped.</summary>
    public static List<string> Words(IEnumerable<Tok> toks, int count) =>
        toks.Where(t => !t.Blank).Take(count).Select(t => t.Kind == TokKind.Word ? t.Text.ToUpperInvariant() : t.Text).ToList();

    public static string Join(IEnumerable<Tok> toks) => string.Concat(toks.Select(t => t.Text));

    /// <summary>The parameter names (@x) the statement uses, as spelled in it.</summary>
    public static List<string> ParamNames(IEnumerable<Tok> toks) =>
        toks.Where(t => t.Kind == TokKind.Param).Select(t => t.Text).Distinct().ToList();

    /// <summary>Splits at top-level commas (for parameter lists).</summary>
    public static List<List<Tok>> SplitCommas(List<Tok> toks)
    {
        var parts = new List<List<Tok>> { new() };
        int depth = 0;
        foreach (var t in toks)
        {
            if (t.IsPunct('(')) depth++;
            if (t.IsPunct(')')) depth--;
            if (depth == 0 && t.IsPunct(',')) parts.Add(new());
            else parts[^1].Add(t);
        }
        return parts.Where(p => p.Any(t => !t.Blank)).ToList();
    }

    /// <summary>Index of the next non-blank token at or after i, or toks.Count.</summary>
    static int Next(List<Tok> toks, int i)
    {
        while (i < toks.Count && toks[i].Blank) i++;
        return i;
    }

    /// <summary>Applies the T-SQL -> SQLite rewrites to one statement.</summary>
    public static string Rewrite(IEnumerable<Tok> statement)
    {
        var toks = statement.ToList();
        var outp = new List<Tok>();
        var limits = new Dictionary<int, string>(); // paren depth -> pending LIMIT of the SELECT at that depth
        int depth = 0;
        bool createTable = Words(toks, 2) is ["CREATE", "TABLE"];
        for (int i = 0; i < toks.Count; i++)
        {
            var t = toks[i];
            int k;
            if (t.IsPunct('(')) depth++;
            else if (t.IsPunct(')'))
            {
                if (limits.Remove(depth, out var lim)) outp.Add(new Tok(TokKind.Word, " LIMIT " + lim + " "));
                depth--;
            }
            else if (t.IsWord("SELECT"))
            {
                // SELECT TOP n
                int j = Next(toks, i + 1), a = Next(toks, j + 1);
                if (j < toks.Count && toks[j].IsWord("TOP") && a < toks.Count && toks[a].Kind == TokKind.Number)
                {
                    limits[depth] = toks[a].Text;
                    outp.Add(t);
                    i = a; // drop TOP n
                    continue;
                }
            }
            else if (t.IsWord("TRUNCATE") && (k = Next(toks, i + 1)) < toks.Count && toks[k].IsWord("TABLE"))
            {
                outp.Add(new Tok(TokKind.Word, "DELETE FROM"));
                i = k;
                continue;
            }
            else if (t.IsWord("GETDATE") && (k = Next(toks, i + 1)) < toks.Count && toks[k].IsPunct('(')
                     && (k = Next(toks, k + 1)) < toks.Count && toks[k].IsPunct(')'))
            {
                outp.Add(new Tok(TokKind.Word, "datetime('now','localtime')"));
                i = k;
                continue;
            }
            else if (t.Kind == TokKind.Number && t.Text == "1" && (k = Next(toks, i + 1)) < toks.Count && toks[k].IsPunct('=')
                     && (k = Next(toks, k + 1)) < toks.Count && toks[k].Kind == TokKind.String && toks[k].Text == "'1'")
            {
                outp.Add(new Tok(TokKind.Word, "1=1"));
                i = k;
                continue;
            }
            else if (createTable && t.IsWord("datetime", "date") && outp.LastOrDefault(o => !o.Blank).Kind is TokKind.Word or TokKind.Quoted
                     && !((k = Next(toks, i + 1)) < toks.Count && toks[k].IsPunct('(')))
            {
                outp.Add(t);
                outp.Add(new Tok(TokKind.Word, " COLLATE " + Engine.TimeCollation));
                continue;
            }
            else if (t.IsWord("int") && IdentityPrimaryKey(toks, i + 1) is int end)
            {
                outp.Add(new Tok(TokKind.Word, "INTEGER PRIMARY KEY AUTOINCREMENT"));
                i = end;
                continue;
            }
            else if (t.IsWord("max") && outp.Count >= 2 && outp[^1].IsPunct('(')
                     && outp[^2] is var ty && (ty.IsWord("nvarchar", "varchar") || (ty.Kind == TokKind.Quoted && ty.Name.ToLowerInvariant() is "nvarchar" or "varchar")))
            {
                outp.Add(new Tok(TokKind.Number, "4000"));
                continue;
            }
            outp.Add(t);
        }
        var sql = Join(outp);
        if (limits.Remove(0, out var top)) sql = sql.TrimEnd() + " LIMIT " + top;
        return sql;
    }

    /// <summary>After "int": IDENTITY [(a,b)] PRIMARY KEY; returns the index of KEY or null.</summary>
    static int? IdentityPrimaryKey(List<Tok> toks, int i)
    {
        i = Next(toks, i);
        if (i >= toks.Count || !toks[i].IsWord("IDENTITY")) return null;
        i = Next(toks, i + 1);
        if (i < toks.Count && toks[i].IsPunct('('))
        {
            while (i < toks.Count && !toks[i].IsPunct(')')) i++;
            i = Next(toks, i + 1);
        }
        if (i >= toks.Count || !toks[i].IsWord("PRIMARY")) return null;
        i = Next(toks, i + 1);
        return i < toks.Count && toks[i].IsWord("KEY") ? i : null;
    }
}
