// Stand-in for SQL Server for this accounting program. It is not SQL Server: it speaks enough of
// SQL Server's wire protocol (TDS 7.4) for the program's unchanged System.Data.SqlClient code, and
// runs the SQL, translated from T-SQL where needed, on SQLite (Microsoft.Data.Sqlite).
//
// Usage:  dotnet SqlServer.dll [port] [dataFolder]      (defaults: 1433 and ./data)
// It listens on 127.0.0.1:port and prints "listening on 127.0.0.1:PORT" when ready.
// Each catalog is one SQLite file dataFolder/NAME.sqlite (names compared case-insensitively).
// An empty Initial Catalog (or "master") gives a catalog-less session backed by an in-memory database.
// Stored procedures are kept in a table __procs inside their catalog; a backup is a copy of the file.
// No encryption (pre-login answers ENCRYPT_NOT_SUP), SQL logins only, passwords are not checked.
using System.Globalization;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Text.RegularExpressions;
using Microsoft.Data.Sqlite;

namespace SqlServerStandIn;

/// <summary>An error to report to the client with a SQL Server error number.</summary>
sealed class TsqlError : Exception
{
    public readonly int Number; public readonly byte Class;
    public TsqlError(int number, string message, byte cls = 16) : base(message) { Number = number; Class = cls; }
}

static class Server
{
    public static string DataDir;
    /// <summary>
    /// Every request from every session runs under this lock, so requests are served one at a time.
    /// SQL Server runs requests from different connections concurrently.
    /// </summary>
    public static readonly object Gate = new();              // one request runs at a time (SQLite is single-writer)
    public static readonly List<Session> Sessions = new();
    static int nextSpid = 51;

    static void Main(string[] args)
    {
        int port = args.Length > 0 ? int.Parse(args[0]) : 1433;
        DataDir = Path.GetFullPath(args.Length > 1 ? args[1] : "data");
        Directory.CreateDirectory(DataDir);
        var listener = new TcpListener(IPAddress.Loopback, port);
        listener.Start();
        Console.WriteLine($"listening on 127.0.0.1:{port}, data in {DataDir}");
        while (true)
        {
            var client = listener.AcceptTcpClient();
            var s = new Session(client, Interlocked.Increment(ref nextSpid));
            new Thread(s.Run) { IsBackground = true }.Start();
        }
    }

    public static bool IsMaster(string name) => name == "" || name.Equals("master", StringComparison.OrdinalIgnoreCase);

    /// <summary>Path of an existing catalog file, or null.</summary>
    public static string Find(string name)
    {
        if (!ValidName(name)) return null;
        foreach (var f in Directory.GetFiles(DataDir, "*.sqlite"))
            if (Path.GetFileNameWithoutExtension(f).Equals(name, StringComparison.OrdinalIgnoreCase)) return f;
        return null;
    }

    public static bool ValidName(string n) => n.Length > 0 && n.Length <= 128 && n.IndexOfAny(new[] { '/', '\\', '\0', ':' }) < 0 && n != "." && n != "..";
}

/// <summary>Builds a server message (a TDS token stream).</summary>
sealed class Tds
{
    public static readonly byte[] Collation = { 0x09, 0x04, 0xD0, 0x00, 0x34 }; // SQL_Latin1_General_CP1_CI_AS
    public readonly MemoryStream Ms = new();
    int lastDone = -1;

    public void B(int b) => Ms.WriteByte((byte)b);
    public void U16(int v) { B(v); B(v >> 8); }
    public void I32(int v) { U16(v); U16(v >> 16); }
    public void I64(long v) { I32((int)v); I32((int)(v >> 32)); }
    public void Bytes(byte[] b) => Ms.Write(b);
    public void BStr(string s) { if (s.Length > 255) s = s[..255]; B(s.Length); Bytes(Encoding.Unicode.GetBytes(s)); }
    public void UsStr(string s) { U16(s.Length); Bytes(Encoding.Unicode.GetBytes(s)); }

    /// <summary>A token with a USHORT length before its body.</summary>
    public void Token(int tok, Action<Tds> body)
    {
        var t = new Tds(); body(t);
        B(tok); U16((int)t.Ms.Length); t.Ms.WriteTo(Ms);
    }
    public void EnvChange(int type, string newValue, string oldValue) => Token(0xE3, t => { t.B(type); t.BStr(newValue); t.BStr(oldValue); });
    public void Error(int number, string msg, byte cls = 16) => Token(cls <= 10 ? 0xAB : 0xAA, t =>
    {
        // The state is always 1, the server name is fixed and the line number is always 1. SQL
        // Server reports the line of the batch on which the error occurred.
        t.I32(number); t.B(1); t.B(cls); t.UsStr(msg); t.BStr("SQLSTANDIN"); t.BStr(""); t.I32(1);
    });
    /// <summary>DONE (0xFD), DONEPROC (0xFE) or DONEINPROC (0xFF); MORE is cleared on the last one by Finish.</summary>
    public void Done(int tok, int status, int curCmd, long count)
    {
        B(tok); lastDone = (int)Ms.Length; U16(status | 1); U16(curCmd); I64(count);
    }
    public bool HasDone => lastDone >= 0;
    public byte[] Finish()
    {
        var a = Ms.ToArray();
        if (lastDone >= 0) a[lastDone] &= 0xFE;
        return a;
    }
}

/// <summary>Reads a client message.</summary>
sealed class Rd
{
    readonly byte[] b; public int P;
    public Rd(byte[] data, int pos = 0) { b = data; P = pos; }
    public int Len => b.Length;
    public int Peek => b[P];
    public int U8() => b[P++];
    public int U16() { int v = b[P] | b[P + 1] << 8; P += 2; return v; }
    public int I32() { int v = BitConverter.ToInt32(b, P); P += 4; return v; }
    public long I64() { long v = BitConverter.ToInt64(b, P); P += 8; return v; }
    public byte[] Take(int n) { var r = b[P..(P + n)]; P += n; return r; }
    public string Ucs(int chars) { var s = Encoding.Unicode.GetString(b, P, chars * 2); P += chars * 2; return s; }
    public void SkipAllHeaders() { if (b.Length >= 4) { int n = BitConverter.ToInt32(b, P); if (n >= 4 && n <= b.Length) P += n; } }

    /// <summary>A PLP (MAX type) value: total length, chunks, zero terminator.</summary>
    public byte[] Plp()
    {
        if (I64() == -1) return null;
        var ms = new MemoryStream();
        for (int n; (n = I32()) != 0;) ms.Write(Take(n));
        return ms.ToArray();
    }

    /// <summary>One RPC parameter value, decoded from its TYPE_INFO.</summary>
    public object Value()
    {
        int type = U8();
        switch (type)
        {
            case 0x26: { U8(); int l = U8(); return l switch { 0 => null, 1 => (long)U8(), 2 => (long)(short)U16(), 4 => (long)I32(), _ => I64() }; } // INTN
            case 0x68: { U8(); int l = U8(); return l == 0 ? null : U8() != 0; }                                              // BITN
            case 0x6D: { U8(); int l = U8(); return l == 0 ? null : l == 4 ? BitConverter.Int32BitsToSingle(I32()) : BitConverter.Int64BitsToDouble(I64()); } // FLTN
            case 0x6F:                                                                                                          // DATETIMN
            {
                U8(); int l = U8();
                if (l == 0) return null;
                var d0 = new DateTime(1900, 1, 1);
                if (l == 4) { int days = U16(); return d0.AddDays(days).AddMinutes(U16()); }
                int dd = I32(); long ticks = (uint)I32();
                return d0.AddDays(dd).AddTicks(ticks * TimeSpan.TicksPerSecond / 300);
            }
            case 0x6A: case 0x6C:                                                                                               // DECIMALN / NUMERICN
            {
                U8(); U8(); int scale = U8(); int l = U8();
                if (l == 0) return null;
                bool pos = U8() == 1; var m = Take(l - 1);
                var mag = new System.Numerics.BigInteger(m, isUnsigned: true);
                // DECIMAL and NUMERIC parameters become double here, so digits beyond double
                // precision are lost. SQL Server keeps the exact decimal value.
                double v = (double)mag / Math.Pow(10, scale);
                return pos ? v : -v;
            }
            case 0xE7: case 0xEF: case 0xA7: case 0xAF:                                                                         // N/VARCHAR, N/CHAR
            {
                int max = U16(); Take(5);
                byte[] data;
                if (max == 0xFFFF) data = Plp();
                else { int l = U16(); data = l == 0xFFFF ? null : Take(l); }
                if (data == null) return null;
                return type is 0xE7 or 0xEF ? Encoding.Unicode.GetString(data) : Encoding.Latin1.GetString(data);
            }
            case 0xA5: case 0xAD:                                                                                               // VARBINARY, BINARY
            {
                int max = U16();
                if (max == 0xFFFF) return Plp();
                int l = U16(); return l == 0xFFFF ? null : Take(l);
            }
            case 0x63: case 0x23: case 0x22:                                                                                    // NTEXT, TEXT, IMAGE
            {
                I32(); if (type != 0x22) Take(5);
                int l = I32(); if (l == -1) return null;
                var data = Take(l);
                return type == 0x22 ? data : type == 0x63 ? Encoding.Unicode.GetString(data) : Encoding.Latin1.GetString(data);
            }
            default: throw new TsqlError(8016, $"The incoming RPC has a parameter of an unsupported type (0x{type:X2}).");
        }
    }
}

/// <summary>A lexical token of T-SQL. K: w word, s string literal, q [quoted] identifier, p @parameter, n number, o symbol, ' ' space.</summary>
record struct Tok(char K, string T, string Raw)
{
    public bool Is(string word) => (K == 'w' || K == 'q') && T.Equals(word, StringComparison.OrdinalIgnoreCase);
    public bool Sym(string s) => K == 'o' && T == s;
}

/// <summary>T-SQL text: tokens, statement splitting, translation to SQLite.</summary>
static class TSql
{
    public static List<Tok> Lex(string s)
    {
        var l = new List<Tok>(); int i = 0, n = s.Length;
        char At(int k) => k < n ? s[k] : '\0';
        while (i < n)
        {
            int st = i; char c = s[i]; char k; string text = null;
            if (char.IsWhiteSpace(c)) { while (i < n && char.IsWhiteSpace(s[i])) i++; k = ' '; text = " "; }
            else if (c == '-' && At(i + 1) == '-') { while (i < n && s[i] != '\n') i++; k = ' '; text = " "; }
            else if (c == '/' && At(i + 1) == '*') { int e = s.IndexOf("*/", i + 2, StringComparison.Ordinal); i = e < 0 ? n : e + 2; k = ' '; text = " "; }
            else if (c == '\'' || (c is 'N' or 'n' && At(i + 1) == '\'')) { if (c != '\'') i++; text = Quoted(s, ref i, '\'', '\''); k = 's'; }
            else if (c == '[') { text = Quoted(s, ref i, '[', ']'); k = 'q'; }
            else if (c == '"') { text = Quoted(s, ref i, '"', '"'); k = 'q'; }
            else if (c == '@') { i++; while (i < n && (char.IsLetterOrDigit(s[i]) || s[i] is '_' or '@' or '#' or '$')) i++; k = 'p'; }
            else if (char.IsLetter(c) || c is '_' or '#') { while (i < n && (char.IsLetterOrDigit(s[i]) || s[i] is '_' or '#' or '$')) i++; k = 'w'; }
            else if (char.IsDigit(c) || (c == '.' && char.IsDigit(At(i + 1)))) { while (i < n && (char.IsDigit(s[i]) || s[i] == '.')) i++; k = 'n'; }
            else { i++; k = 'o'; }
            var raw = s[st..i];
            l.Add(new Tok(k, text ?? raw, raw));
        }
        return l;
    }

    static string Quoted(string s, ref int i, char open, char close)
    {
        var sb = new StringBuilder(); i++;
        while (i < s.Length)
        {
            if (s[i] == close) { if (i + 1 < s.Length && s[i + 1] == close) { sb.Append(close); i += 2; continue; } i++; break; }
            sb.Append(s[i++]);
        }
        return sb.ToString();
    }

    public static List<Tok> Words(List<Tok> st) => st.Where(t => t.K != ' ').ToList();
    public static string Raw(IEnumerable<Tok> st) => string.Concat(st.Select(t => t.Raw));

    /// <summary>Splits a batch into statements: at ';' and where a new statement keyword starts one.
    /// CREATE VIEW/PROCEDURE takes the rest of the batch, as in T-SQL.</summary>
    public static List<List<Tok>> Split(List<Tok> toks)
    {
        var res = new List<List<Tok>>(); var cur = new List<Tok>(); int depth = 0;
        void Flush() { if (cur.Any(t => t.K != ' ')) res.Add(cur); cur = new List<Tok>(); }
        for (int i = 0; i < toks.Count; i++)
        {
            var t = toks[i]; var w = Words(cur);
            if (w.Count == 2 && (w[0].Is("create") || w[0].Is("alter")) && (w[1].Is("view") || w[1].Is("proc") || w[1].Is("procedure")))
            { cur.AddRange(toks.Skip(i)); break; }
            if (t.Sym("(")) depth++;
            else if (t.Sym(")")) depth--;
            else if (depth == 0 && t.Sym(";")) { Flush(); continue; }
            else if (depth == 0 && t.K == 'w' && w.Count > 0 && StartsStatement(t.T.ToLowerInvariant(), w)) Flush();
            cur.Add(t);
        }
        Flush();
        return res;
    }

    static bool StartsStatement(string word, List<Tok> cur)
    {
        var prev = cur[^1];
        if (prev.Is("on")) return false;                                   // ON DELETE / ON UPDATE
        switch (word)
        {
            case "select":
                if (cur[0].Is("with") || prev.Is("union") || prev.Is("all") || prev.Is("except") || prev.Is("intersect")) return false;
                return !(cur[0].Is("insert") && !cur.Any(t => t.Is("values") || t.Is("select")));
            case "set": return !(cur[0].Is("update") || cur[0].Is("alter"));
            case "insert": case "update": case "delete": case "create": case "drop": case "use": case "exec":
            case "execute": case "backup": case "restore": case "alter": return true;
            default: return false;
        }
    }

    /// <summary>Reads [schema.]name at words[i], returning the last part; dbo and other schemas are dropped.</summary>
    public static string ObjName(List<Tok> w, ref int i)
    {
        string name = w[i++].T;
        while (i + 1 < w.Count && w[i].Sym(".")) { name = w[i + 1].T; i += 2; }
        return name;
    }

    static readonly RegexOptions O = RegexOptions.IgnoreCase | RegexOptions.Singleline | RegexOptions.CultureInvariant;
    static readonly string Types = "bit|tinyint|smallint|int|bigint|float|real|decimal|numeric|money|smallmoney|char|nchar|varchar|nvarchar|text|ntext|binary|varbinary|image|date|datetime|datetime2|smalldatetime|time|uniqueidentifier|xml";

    /// <summary>T-SQL to SQLite, applied to every statement (string literals are masked while these run).</summary>
    static readonly (Regex, string)[] Common =
    {
        (new(@"^\s*delete\s+(?!from\b)", O), "delete from "),                                                  // DELETE T WHERE …
        (new(@"^(\s*(?:insert\s+into\s+\S+\s+(?:\([^)]*\)\s*)?)?select\s+(?:distinct\s+)?)top\s*\(?\s*(\d+)\s*\)?(.*)$", O), "${1}${3} LIMIT ${2}"), // TOP n
        (new(@"\s+COLLATE\s+\w+", O), ""),
    };

    /// <summary>Extra rules for CREATE TABLE.</summary>
    static readonly (Regex, string)[] TableRules =
    {
        (new(@"\b(?:TEXTIMAGE_)?ON\s+(?:\[PRIMARY\]|PRIMARY\b)", O), ""),
        (new(@"\b(?:NON)?CLUSTERED\b", O), ""),
        (new(@"\bWITH\s*\([^()]*\)", O), ""),
        (new(@"(?<=[\]\w]\s*)\[(" + Types + @")\]", O), "$1"),                                               // [int] -> int
        (new(@"\(\s*max\s*\)", O), ""),
        (new(@"(?<![\[\w""])(?:n?(?:var)?char|n?text)\b(?:\s*\(\s*\d+\s*\))?", O), "$0 COLLATE NOCASE"),      // case-insensitive text
    };

    static readonly Regex Identity = new(@"(\[[^\]]+\]|\w+)\s+(\w+(?:\s*\([^)]*\))?)(?:(?:\s+NOT)?\s+NULL)?\s+IDENTITY\b(?:\s*\(\s*\d+\s*,\s*\d+\s*\))?(?:(?:\s+NOT)?\s+NULL)?", O);

    public static string Bracket(string name) => name.Contains(']') ? "\"" + name.Replace("\"", "\"\"") + "\"" : "[" + name + "]";

    /// <summary>Translates one statement. For CREATE TABLE with an IDENTITY column, also returns the trigger that assigns ids.</summary>
    public static string Translate(List<Tok> st, out string identityTrigger)
    {
        identityTrigger = null;
        var lits = new List<string>(); var sb = new StringBuilder();
        for (int i = 0; i < st.Count; i++)
        {
            var t = st[i];
            if ((t.K == 'w' || t.K == 'q') && t.T.Equals("dbo", StringComparison.OrdinalIgnoreCase) && i + 1 < st.Count && st[i + 1].Sym(".")) { i++; continue; }
            switch (t.K)
            {
                case 's': sb.Append('\u0001').Append(lits.Count).Append('\u0002'); lits.Add("'" + t.T.Replace("'", "''") + "'"); break;
                case 'q': sb.Append(Bracket(t.T)); break;
                case 'p': sb.Append(t.T.ToLowerInvariant()); break;
                default: sb.Append(t.T); break;
            }
        }
        string s = sb.ToString();
        foreach (var (re, rep) in Common) s = re.Replace(s, rep);
        var w = Words(st);
        if (w.Count > 2 && w[0].Is("create") && w[1].Is("table"))
        {
            // The NOCASE collation added by these rules makes SQLite fold only ASCII letters.
            // Comparisons of accented letters therefore stay case-sensitive, unlike SQL Server's
            // SQL_Latin1_General_CP1_CI_AS, which ignores their case.
            foreach (var (re, rep) in TableRules) s = re.Replace(s, rep);
            var m = Identity.Match(s);
            if (m.Success)
            {
                int k = 2; string tname = ObjName(w, ref k), table = Bracket(tname), col = m.Groups[1].Value;
                s = s[..m.Index] + m.Groups[1].Value + " " + m.Groups[2].Value + s[(m.Index + m.Length)..];
                // The trigger assigns MAX(col) + 1 and drops the seed and increment.
                // IDENTITY(100,5) therefore numbers rows 1, 2, 3, and after the highest row is
                // deleted its id is given out again. SQL Server starts at the seed, steps by the
                // increment and does not reuse a deleted id.
                identityTrigger = $"CREATE TRIGGER {Bracket(tname + "__identity")} AFTER INSERT ON {table} WHEN NEW.{col} IS NULL " +
                                  $"BEGIN UPDATE {table} SET {col} = (SELECT IFNULL(MAX({col}), 0) + 1 FROM {table}) WHERE rowid = NEW.rowid; END";
            }
        }
        return Regex.Replace(s, "\u0001(\\d+)\u0002", m => lits[int.Parse(m.Groups[1].Value)]);
    }

    /// <summary>SQLite error text to SQL Server error number and message.</summary>
    static readonly (Regex, int, string)[] Errors =
    {
        (new(@"no such table: (?:\w+\.)?([^']+)"), 208, "Invalid object name '{0}'."),
        (new(@"no such column: ([^']+)"), 207, "Invalid column name '{0}'."),
        (new(@"(?:table|view|index|trigger) \[?([^\]']+?)\]? already exists"), 2714, "There is already an object named '{0}' in the database."),
        (new(@"UNIQUE constraint failed: ([^']+)"), 2627, "Violation of PRIMARY KEY or UNIQUE KEY constraint. Cannot insert duplicate key ({0})."),
        (new(@"NOT NULL constraint failed: ([^']+)"), 515, "Cannot insert the value NULL into column '{0}'; column does not allow nulls. INSERT fails."),
        (new(@"has \d+ columns but \d+ values were supplied|\d+ values for \d+ columns"), 213, "Column name or number of supplied values does not match table definition."),
        (new(@"near ""([^""]*)"": syntax error"), 102, "Incorrect syntax near '{0}'."),
        (new(@"syntax error|incomplete input|unrecognized token"), 102, "Incorrect syntax near the end of the statement."),
        (new(@"no such function: (\w+)"), 195, "'{0}' is not a recognized built-in function name."),
    };

    public static TsqlError Map(SqliteException e)
    {
        foreach (var (re, num, fmt) in Errors)
        {
            var m = re.Match(e.Message);
            if (m.Success) return new TsqlError(num, string.Format(fmt, m.Groups.Count > 1 ? m.Groups[1].Value.Trim() : ""));
        }
        // A SQLite message that matches no pattern is passed on with its own text as error 50000.
        // SQL Server would raise its own specific error number for the same failure.
        return new TsqlError(50000, e.Message);
    }
}

/// <summary>One client connection.</summary>
sealed class Session
{
    readonly TcpClient client; readonly NetworkStream ns; readonly int spid;
    public string Db = "master";
    string loginDb = "master";
    SqliteConnection conn;
    bool fmtOnly, inTran; long tranId;

    public Session(TcpClient c, int spid) { client = c; ns = c.GetStream(); this.spid = spid; }

    public void Run()
    {
        lock (Server.Sessions) Server.Sessions.Add(this);
        try
        {
            bool loggedIn = false;
            while (true)
            {
                var (type, status, payload) = ReadMessage();
                if (payload == null) return;
                if ((status & 0x02) != 0) { var d = new Tds(); d.Done(0xFD, 0, 0, 0); Send(d.Finish()); continue; } // IGNORE
                if (type == 0x12) { Send(PreLoginReply()); continue; }
                if (type == 0x10) { loggedIn = Login(payload); if (!loggedIn) return; continue; }
                if (!loggedIn) return;
                // An attention is answered with a DONE that carries the attention bit, and nothing
                // is cancelled, because the previous request has already finished under the gate.
                // SQL Server stops the request that is still running.
                if (type == 0x06) { var d = new Tds(); d.Done(0xFD, 0x20, 0, 0); Send(d.Finish()); continue; } // attention
                var o = new Tds();
                lock (Server.Gate)
                {
                    if ((status & 0x08) != 0) Reset(o);
                    if (type == 0x01) SqlBatch(payload, o);
                    else if (type == 0x03) Rpc(payload, o);
                    else if (type == 0x0E) Transaction(payload, o);
                    else { o.Error(7000, $"Unsupported request type 0x{type:X2}."); o.Done(0xFD, 2, 0, 0); }
                }
                Send(o.Finish());
            }
        }
        catch (IOException) { }
        catch (Exception e) { Console.Error.WriteLine($"session {spid}: {e}"); }
        finally
        {
            lock (Server.Gate) CloseConn();
            lock (Server.Sessions) Server.Sessions.Remove(this);
            client.Close();
        }
    }

    // ---- packets ----

    byte[] ReadExact(int n)
    {
        var b = new byte[n];
        for (int got = 0; got < n;) { int k = ns.Read(b, got, n - got); if (k <= 0) return null; got += k; }
        return b;
    }

    (int type, int status, byte[] payload) ReadMessage()
    {
        var ms = new MemoryStream(); int type = 0, status = 0; bool first = true;
        while (true)
        {
            var h = ReadExact(8); if (h == null) return (0, 0, null);
            int len = h[2] << 8 | h[3];
            var p = ReadExact(len - 8); if (p == null) return (0, 0, null);
            if (first) { type = h[0]; status = h[1]; first = false; }
            ms.Write(p);
            if ((h[1] & 1) != 0) return (type, status | h[1], ms.ToArray());
        }
    }

    void Send(byte[] data)
    {
        // Responses always go out in packets of at most 4096 bytes, even after the login's
        // ENVCHANGE has reported the packet size the client asked for. SQL Server uses the
        // negotiated size.
        const int max = 4096 - 8; int id = 1;
        for (int off = 0; off < data.Length || off == 0; off += max)
        {
            int n = Math.Min(max, data.Length - off); bool last = off + n >= data.Length;
            var pk = new byte[n + 8];
            pk[0] = 0x04; pk[1] = (byte)(last ? 1 : 0); pk[2] = (byte)((n + 8) >> 8); pk[3] = (byte)(n + 8);
            pk[4] = (byte)(spid >> 8); pk[5] = (byte)spid; pk[6] = (byte)id++;
            Array.Copy(data, off, pk, 8, n);
            ns.Write(pk);
            if (last) break;
        }
    }

    // ---- pre-login and login ----

    static byte[] PreLoginReply()
    {
        // VERSION 12.0.2000, ENCRYPTION = NOT_SUP, INSTOPT = 0 (ok), MARS = off
        byte[][] data = { new byte[] { 12, 0, 0x07, 0xD0, 0, 0 }, new byte[] { 2 }, new byte[] { 0 }, new byte[] { 0 } };
        byte[] tokens = { 0, 1, 2, 4 };
        var ms = new MemoryStream(); int off = tokens.Length * 5 + 1;
        for (int i = 0; i < tokens.Length; i++)
        {
            ms.WriteByte(tokens[i]); ms.WriteByte((byte)(off >> 8)); ms.WriteByte((byte)off);
            ms.WriteByte(0); ms.WriteByte((byte)data[i].Length); off += data[i].Length;
        }
        ms.WriteByte(0xFF);
        foreach (var d in data) ms.Write(d);
        return ms.ToArray();
    }

    bool Login(byte[] p)
    {
        var r = new Rd(p);
        string Str(int at) { r.P = at; int ib = r.U16(), cch = r.U16(); return Encoding.Unicode.GetString(p, ib, cch * 2); }
        string user = Str(40), db = Str(68);
        int packetSize = BitConverter.ToInt32(p, 8);
        var o = new Tds();
        string path = Server.IsMaster(db) ? "" : Server.Find(db);
        if ((p[25] & 0x80) != 0)
            o.Error(18456, "Login failed. The login is from an untrusted domain and cannot be used with Integrated authentication.", 14);
        else if (path == null)
            o.Error(4060, $"Cannot open database \"{db}\" requested by the login. The login failed.", 11);
        if (o.Ms.Length > 0) { o.Done(0xFD, 2, 0, 0); Send(o.Finish()); return false; }

        Db = loginDb = path == "" ? "master" : Path.GetFileNameWithoutExtension(path);
        if (packetSize < 512 || packetSize > 32767) packetSize = 4096;
        o.EnvChange(1, Db, "master");
        o.Token(0xE3, t => { t.B(7); t.B(5); t.Bytes(Tds.Collation); t.B(0); });
        o.Token(0xAD, t => { t.B(1); t.Bytes(new byte[] { 0x74, 0, 0, 4 }); t.BStr("SQL Server stand-in"); t.B(12); t.B(0); t.B(0x07); t.B(0xD0); });
        o.EnvChange(4, packetSize.ToString(), "4096");
        o.Done(0xFD, 0, 0, 0);
        Send(o.Finish());
        return true;
    }

    /// <summary>Pooled connection reused (RESETCONNECTION): roll back, return to the login catalog.</summary>
    void Reset(Tds o)
    {
        if (inTran) { try { Exec("ROLLBACK"); } catch (SqliteException) { } inTran = false; }
        if (!Db.Equals(loginDb, StringComparison.OrdinalIgnoreCase)) { CloseConn(); Db = loginDb; }
        fmtOnly = false;
        o.Token(0xE3, t => { t.B(18); t.B(0); t.B(0); });
    }

    // ---- connection to the current catalog ----

    SqliteConnection Conn()
    {
        if (conn != null) return conn;
        string path = Server.IsMaster(Db) ? null : Server.Find(Db);
        if (!Server.IsMaster(Db) && path == null) throw new TsqlError(911, $"Database '{Db}' does not exist. Make sure that the name is entered correctly.");
        conn = new SqliteConnection(path == null ? "Data Source=:memory:" : $"Data Source={path};Mode=ReadWrite;Pooling=False;Default Timeout=5");
        conn.Open();
        return conn;
    }

    public void CloseConn() { conn?.Dispose(); conn = null; inTran = false; }

    void Exec(string sql) { using var c = Conn().CreateCommand(); c.CommandText = sql; c.ExecuteNonQuery(); }

    void SwitchDb(string name, Tds o)
    {
        string path = Server.IsMaster(name) ? "" : Server.Find(name);
        if (path == null) throw new TsqlError(911, $"Database '{name}' does not exist. Make sure that the name is entered correctly.");
        string old = Db;
        CloseConn();
        Db = path == "" ? "master" : Path.GetFileNameWithoutExtension(path);
        o.EnvChange(1, Db, old);
    }

    // ---- requests ----

    void SqlBatch(byte[] payload, Tds o)
    {
        var r = new Rd(payload); r.SkipAllHeaders();
        string sql = Encoding.Unicode.GetString(payload, r.P, payload.Length - r.P);
        try { Batch(sql, new Dictionary<string, object>(), o, 0xFD); }
        catch (Exception e) { Fail(o, e, 0xFD); }
        if (!o.HasDone) o.Done(0xFD, 0, 0, 0);
    }

    void Rpc(byte[] payload, Tds o)
    {
        var r = new Rd(payload); r.SkipAllHeaders();
        while (r.P < r.Len)
        {
            string name; int nameLen = r.U16();
            name = nameLen == 0xFFFF ? (r.U16() == 10 ? "sp_executesql" : "sp_prepare") : r.Ucs(nameLen);
            r.U16(); // option flags
            var args = new List<(string name, object value)>();
            try
            {
                while (r.P < r.Len && r.Peek != 0xFF && r.Peek != 0x80)
                {
                    string pn = r.Ucs(r.U8()); int status = r.U8(); object v = r.Value();
                    if ((status & 0x02) == 0) args.Add((pn, v));
                }
                name = Regex.Replace(name, @"[\[\]]", "");
                name = Regex.Replace(name, @"^(?:\w*\.)*", "");
                if (name.Equals("sp_executesql", StringComparison.OrdinalIgnoreCase))
                {
                    if (args.Count == 0 || args[0].value is not string stmt) throw new TsqlError(8144, "Procedure sp_executesql expects parameter '@statement'.");
                    var prm = new Dictionary<string, object>();
                    foreach (var (pn, v) in args.Skip(2)) prm[ParamKey(pn)] = v;
                    Batch(stmt, prm, o, 0xFF);
                }
                else CallProc(name, args, o);
                // The return status is always 0, and no RETURNVALUE token is ever written. OUTPUT
                // parameters and a procedure's RETURN value therefore never reach the client. SQL
                // Server sends both.
                o.B(0x79); o.I32(0);                              // RETURNSTATUS
                o.Done(0xFE, 0, 0, 0);
            }
            catch (Exception e) { Fail(o, e, 0xFE); return; }
            if (r.P < r.Len) r.U8();                              // batch separator
        }
    }

    static string ParamKey(string n) => (n.StartsWith('@') ? n : "@" + n).ToLowerInvariant();

    void Transaction(byte[] payload, Tds o)
    {
        var r = new Rd(payload); r.SkipAllHeaders();
        int type = r.U16();
        void Env(int t, bool begin) => o.Token(0xE3, x =>
        {
            x.B(t);
            if (begin) { x.B(8); x.I64(tranId); x.B(0); } else { x.B(0); x.B(8); x.I64(tranId); }
        });
        try
        {
            // A second BEGIN while a transaction is open goes straight to SQLite, which refuses to
            // nest transactions. SQL Server instead raises @@TRANCOUNT. A save request (type 9) is
            // accepted without creating a savepoint, whereas SQL Server creates one.
            if (type == 5) { Exec("BEGIN"); inTran = true; tranId++; Env(8, true); }
            else if (type == 7) { if (inTran) Exec("COMMIT"); inTran = false; Env(9, false); }
            else if (type == 8) { if (inTran) Exec("ROLLBACK"); inTran = false; Env(10, false); }
            else if (type != 9) throw new TsqlError(8501, "Distributed transactions are not supported.");
            o.Done(0xFD, 0, 0, 0);
        }
        catch (Exception e) { Fail(o, e, 0xFD); }
    }

    /// <summary>Reports a failed request: ERROR, then a DONE-family token with the error bit.</summary>
    static void Fail(Tds o, Exception e, int doneTok)
    {
        var t = e as TsqlError ?? (e is SqliteException se ? TSql.Map(se) : new TsqlError(50000, e.Message));
        o.Error(t.Number, t.Message, t.Class);
        o.Done(doneTok, 2, 0, 0);
    }

    // ---- statements ----

    /// <summary>Runs each statement of a batch; doneTok is DONE (0xFD) for batches, DONEINPROC (0xFF) inside RPCs.</summary>
    void Batch(string sql, Dictionary<string, object> prm, Tds o, int doneTok)
    {
        foreach (var st in TSql.Split(TSql.Lex(sql)))
        {
            try { Statement(st, prm, o, doneTok); }
            catch (SqliteException e) { throw TSql.Map(e); }
        }
    }

    void Statement(List<Tok> st, Dictionary<string, object> prm, Tds o, int doneTok)
    {
        var w = TSql.Words(st);
        string w0 = w[0].T.ToLowerInvariant(), w1 = w.Count > 1 ? w[1].T.ToLowerInvariant() : "";
        int i;
        switch (w0)
        {
            case "use":
                i = 1; SwitchDb(TSql.ObjName(w, ref i), o); o.Done(doneTok, 0, 0, 0); return;
            case "set":
                // Only SET FMTONLY changes anything. Every other SET option is accepted and
                // ignored, while SQL Server applies it; SET NOCOUNT ON, for example, stops SQL
                // Server from reporting row counts.
                if (w1 == "fmtonly" && w.Count > 2) fmtOnly = w[2].Is("on");
                o.Done(doneTok, 0, 0, 0); return;
            case "alter" when w1 == "database":                       // ALTER DATABASE … COLLATE …: accepted, nothing to do
                o.Done(doneTok, 0, 0, 0); return;
            case "create" when w1 == "database":
                CreateDatabase(w[2].T); o.Done(doneTok, 0, 0, 0); return;
            case "backup" or "restore" when w1 == "database":
                BackupRestore(w0 == "backup", w, prm); o.Done(doneTok, 0, 0, 0); return;
            case "create" when w1 is "proc" or "procedure":
                CreateProc(st); o.Done(doneTok, 0, 0, 0); return;
            case "exec" or "execute":
                ExecStatement(w, prm, o); return;
        }
        string sql = TSql.Translate(st, out string trigger);
        if (fmtOnly && w0 != "select") { o.Done(doneTok, 0, 0, 0); return; }
        using var cmd = Conn().CreateCommand();
        cmd.CommandText = sql;
        foreach (var p in st.Where(t => t.K == 'p' && !t.T.StartsWith("@@")).Select(t => t.T.ToLowerInvariant()).Distinct())
        {
            if (!prm.TryGetValue(p, out var v)) throw new TsqlError(137, $"Must declare the scalar variable \"{p}\".");
            cmd.Parameters.AddWithValue(p, v ?? DBNull.Value);
        }
        using (var rd = cmd.ExecuteReader())
        {
            if (rd.FieldCount > 0) { long n = ResultSet(rd, o); o.Done(doneTok, 0x10, 0xC1, n); }
            else if (w0 is "insert" or "update" or "delete")
                o.Done(doneTok, 0x10, w0 == "insert" ? 0xC3 : w0 == "delete" ? 0xC4 : 0xC5, rd.RecordsAffected);
            else o.Done(doneTok, 0, 0, 0);
        }
        if (trigger != null) Exec(trigger);
    }

    void CreateDatabase(string name)
    {
        if (!Server.ValidName(name)) throw new TsqlError(102, $"Incorrect syntax near '{name}'.");
        if (Server.IsMaster(name) || Server.Find(name) != null)
            throw new TsqlError(1801, $"Database '{name}' already exists. Choose a different database name.");
        using var c = new SqliteConnection($"Data Source={Path.Combine(Server.DataDir, name + ".sqlite")};Mode=ReadWriteCreate;Pooling=False");
        c.Open();
        using var cmd = c.CreateCommand();
        cmd.CommandText = "PRAGMA user_version = 1";
        cmd.ExecuteNonQuery();
    }

    /// <summary>BACKUP DATABASE X TO DISK = 'path' / RESTORE DATABASE X FROM DISK = 'path' (or @path): file copies.</summary>
    void BackupRestore(bool backup, List<Tok> w, Dictionary<string, object> prm)
    {
        int i = 2; string name = TSql.ObjName(w, ref i);
        var disk = w.FindIndex(t => t.Is("disk"));
        if (disk < 0 || disk + 2 >= w.Count || w[disk + 2].K is not ('s' or 'p')) throw new TsqlError(102, "Incorrect syntax near 'DATABASE'.");
        string file = w[disk + 2].K == 's' ? w[disk + 2].T : prm.TryGetValue(w[disk + 2].T.ToLowerInvariant(), out var v) ? v as string : throw new TsqlError(137, $"Must declare the scalar variable \"{w[disk + 2].T}\".");
        if (!File.Exists(file)) file = file.Replace('\\', '/');                   // a Windows-style path from the client
        string path = Server.Find(name);
        if (backup)
        {
            if (path == null) throw new TsqlError(911, $"Database '{name}' does not exist. Make sure that the name is entered correctly.");
            try { File.Copy(path, file, true); }
            catch (Exception e) when (e is IOException or UnauthorizedAccessException)
            { throw new TsqlError(3201, $"Cannot open backup device '{file}'. Operating system error ({e.Message})."); }
            return;
        }
        if (!File.Exists(file)) throw new TsqlError(3201, $"Cannot open backup device '{file}'. Operating system error 2(The system cannot find the file specified.).");
        var head = new byte[16];
        using (var f = File.OpenRead(file)) f.ReadExactly(head, 0, (int)Math.Min(16, f.Length));
        if (new FileInfo(file).Length > 0 && Encoding.ASCII.GetString(head) != "SQLite format 3\0")
            throw new TsqlError(3241, $"The media family on device '{file}' is incorrectly formed. SQL Server cannot process this media family.");
        if (!Server.ValidName(name) || Server.IsMaster(name)) throw new TsqlError(3101, $"Exclusive access could not be obtained because the database '{name}' is in use.");
        lock (Server.Sessions)
            foreach (var s in Server.Sessions)
                if (s.Db.Equals(name, StringComparison.OrdinalIgnoreCase)) s.CloseConn();
        path ??= Path.Combine(Server.DataDir, name + ".sqlite");
        foreach (var ext in new[] { "-journal", "-wal", "-shm" }) File.Delete(path + ext);
        File.Copy(file, path, true);
    }

    // ---- stored procedures ----

    void EnsureProcTable() => Exec("CREATE TABLE IF NOT EXISTS __procs (name TEXT PRIMARY KEY COLLATE NOCASE, params TEXT, body TEXT)");

    /// <summary>CREATE PROC[EDURE] name [(]@p type [= default] [OUTPUT], …[)] AS [BEGIN] statements [END]</summary>
    void CreateProc(List<Tok> st)
    {
        int s = st.FindIndex(t => t.Is("proc") || t.Is("procedure")) + 1;
        while (st[s].K == ' ') s++;
        int e = s + 1;
        while (e + 1 < st.Count && st[e].Sym(".")) e += 2;
        string name = st[e - 1].T;
        int depth = 0, asAt = -1;
        for (int k = e; k < st.Count && asAt < 0; k++)
        {
            if (st[k].Sym("(")) depth++; else if (st[k].Sym(")")) depth--;
            else if (depth == 0 && st[k].Is("as")) asAt = k;
        }
        if (asAt < 0) throw new TsqlError(156, "Incorrect syntax near the keyword 'PROCEDURE'.");
        string pars = TSql.Raw(st.Skip(e).Take(asAt - e)).Trim();
        if (pars.StartsWith('(') && pars.EndsWith(')')) pars = pars[1..^1];
        var body = st.Skip(asAt + 1).ToList();
        var bw = TSql.Words(body);
        if (bw.Count >= 2 && bw[0].Is("begin") && bw[^1].Is("end"))
            body = body.Skip(body.IndexOf(bw[0]) + 1).Take(body.LastIndexOf(bw[^1]) - body.IndexOf(bw[0]) - 1).ToList();
        EnsureProcTable();
        using var cmd = Conn().CreateCommand();
        cmd.CommandText = "SELECT count(*) FROM __procs WHERE name = $n";
        cmd.Parameters.AddWithValue("$n", name);
        if ((long)cmd.ExecuteScalar() > 0) throw new TsqlError(2714, $"There is already an object named '{name}' in the database.");
        cmd.CommandText = "INSERT INTO __procs VALUES ($n, $p, $b)";
        cmd.Parameters.AddWithValue("$p", pars);
        cmd.Parameters.AddWithValue("$b", TSql.Raw(body));
        cmd.ExecuteNonQuery();
    }

    /// <summary>Runs a stored procedure; args are (name or "", value) as sent by RPC or EXEC.</summary>
    void CallProc(string name, List<(string name, object value)> args, Tds o)
    {
        EnsureProcTable();
        string pars, body;
        using (var cmd = Conn().CreateCommand())
        {
            cmd.CommandText = "SELECT params, body FROM __procs WHERE name = $n";
            cmd.Parameters.AddWithValue("$n", name);
            using var rd = cmd.ExecuteReader();
            if (!rd.Read()) throw new TsqlError(2812, $"Could not find stored procedure '{name}'.");
            pars = rd.GetString(0); body = rd.GetString(1);
        }
        var prm = new Dictionary<string, object>();
        int pos = 0;
        foreach (var decl in SplitCommas(TSql.Words(TSql.Lex(pars))))
        {
            if (decl.Count == 0 || decl[0].K != 'p') continue;
            string key = decl[0].T.ToLowerInvariant();
            int eq = decl.FindIndex(t => t.Sym("="));
            int a = args.FindIndex(x => x.name != "" && ParamKey(x.name) == key);
            if (a < 0 && pos < args.Count && args[pos].name == "") a = pos;
            pos++;
            if (a >= 0) prm[key] = args[a].value;
            else if (eq >= 0 && eq + 1 < decl.Count) prm[key] = Literal(decl.Skip(eq + 1).ToList(), prm);
            else throw new TsqlError(201, $"Procedure or function '{name}' expects parameter '{decl[0].T}', which was not supplied.");
        }
        Batch(body, prm, o, 0xFF);
    }

    static List<List<Tok>> SplitCommas(List<Tok> w)
    {
        var res = new List<List<Tok>> { new() }; int depth = 0;
        foreach (var t in w)
        {
            if (t.Sym("(")) depth++; else if (t.Sym(")")) depth--;
            if (depth == 0 && t.Sym(",")) res.Add(new()); else res[^1].Add(t);
        }
        return res;
    }

    /// <summary>A constant argument: 'text', N'text', number, -number, NULL or a @variable.</summary>
    static object Literal(List<Tok> v, Dictionary<string, object> prm)
    {
        bool neg = v.Count == 2 && v[0].Sym("-"); var t = v[^1];
        if (v.Count > (neg ? 2 : 1)) throw new TsqlError(102, $"Incorrect syntax near '{t.Raw}'.");
        if (t.K == 's') return t.T;
        if (t.Is("null")) return null;
        if (t.K == 'p') return prm.TryGetValue(t.T.ToLowerInvariant(), out var x) ? x : throw new TsqlError(137, $"Must declare the scalar variable \"{t.T}\".");
        if (t.K == 'n' && long.TryParse(t.T, out long l)) return neg ? -l : l;
        if (t.K == 'n' && double.TryParse(t.T, NumberStyles.Float, CultureInfo.InvariantCulture, out double d)) return neg ? -d : d;
        throw new TsqlError(102, $"Incorrect syntax near '{t.Raw}'.");
    }

    /// <summary>EXEC name @p = value, … | EXEC name value, …</summary>
    void ExecStatement(List<Tok> w, Dictionary<string, object> prm, Tds o)
    {
        int i = 1; string name = TSql.ObjName(w, ref i);
        var args = new List<(string, object)>();
        if (i < w.Count)
            foreach (var a in SplitCommas(w.Skip(i).ToList()))
            {
                if (a.Count > 2 && a[0].K == 'p' && a[1].Sym("=")) args.Add((a[0].T, Literal(a.Skip(2).ToList(), prm)));
                else args.Add(("", Literal(a, prm)));
            }
        CallProc(name, args, o);
        o.Done(0xFD, 0, 0, 0);
    }

    // ---- result sets ----

    enum K { Int, Big, Bit, Flt, Dt, Str, Bin }

    static K? FromDecl(string d) => d switch
    {
        "bit" => K.Bit,
        "tinyint" or "smallint" or "int" => K.Int,
        "bigint" => K.Big,
        "float" or "decimal" or "numeric" or "money" or "smallmoney" or "double" => K.Flt,
        "datetime" or "smalldatetime" or "date" or "datetime2" => K.Dt,
        "char" or "nchar" or "varchar" or "nvarchar" or "ntext" or "uniqueidentifier" or "xml" or "time" => K.Str,
        "binary" or "varbinary" or "image" => K.Bin,
        _ => null,                                      // no declared type (or SQLite's own names): use the values
    };

    static K Infer(IEnumerable<object> values)
    {
        var v = values.Where(x => x is not DBNull).ToList();
        if (v.Count == 0) return K.Str;
        if (v.All(x => x is long)) return v.All(x => (long)x is >= int.MinValue and <= int.MaxValue) ? K.Int : K.Big;
        if (v.All(x => x is long or double)) return K.Flt;
        if (v.All(x => x is byte[])) return K.Bin;
        return K.Str;
    }

    static readonly CultureInfo Inv = CultureInfo.InvariantCulture;

    /// <summary>Converts a SQLite value to the column's type; false if it does not fit.</summary>
    static bool Conv(object v, K k, out object r)
    {
        r = null;
        switch (k)
        {
            case K.Int: case K.Big:
                long l;
                if (v is long x) l = x;
                else if (v is double d && d == Math.Floor(d) && Math.Abs(d) < 9e18) l = (long)d;
                else if (!(v is string s && long.TryParse(s.Trim(), NumberStyles.Integer, Inv, out l))) return false;
                if (k == K.Int && l is < int.MinValue or > int.MaxValue) return false;
                r = l; return true;
            case K.Bit:
                string b = v is byte[] ? null : Convert.ToString(v, Inv).Trim().ToLowerInvariant();
                if (b is "1" or "true") r = true; else if (b is "0" or "false") r = false;
                else if (v is long or double) r = Convert.ToDouble(v) != 0;
                return r != null;
            case K.Flt:
                if (v is long or double) { r = Convert.ToDouble(v); return true; }
                if (v is string fs && double.TryParse(fs.Trim(), NumberStyles.Float, Inv, out double fd)) { r = fd; return true; }
                return false;
            case K.Dt:
                // A value before 1753 does not fit DATETIME, so the whole column falls back to
                // text. SQL Server's date and datetime2 types accept years from 1.
                if (v is string ds && DateTime.TryParse(ds, Inv, DateTimeStyles.AllowWhiteSpaces, out var dt) && dt.Year >= 1753) { r = dt; return true; }
                return false;
            case K.Bin:
                r = v as byte[]; return r != null;
            default:
                r = v switch { byte[] by => "0x" + Convert.ToHexString(by), double dd => dd.ToString("R", Inv), _ => Convert.ToString(v, Inv) };
                return true;
        }
    }

    /// <summary>Sends COLMETADATA and ROWs (no rows under SET FMTONLY ON); returns the row count.</summary>
    long ResultSet(SqliteDataReader rd, Tds o)
    {
        int n = rd.FieldCount;
        var names = new string[n]; var decl = new K?[n];
        for (int c = 0; c < n; c++)
        {
            names[c] = rd.GetName(c);
            if (Regex.IsMatch(names[c], @"^\d|[()'*+\-/,""]")) names[c] = "";   // an expression with no alias has no name
            try { decl[c] = FromDecl(Regex.Replace(rd.GetDataTypeName(c).ToLowerInvariant(), @"[\[\]\s]|\(.*", "")); } catch (Exception) { }
        }
        var rows = new List<object[]>();
        while (rd.Read()) { var a = new object[n]; rd.GetValues(a); rows.Add(a); }
        if (fmtOnly) rows.Clear();

        var kinds = new K[n]; var big = new bool[n];
        for (int c = 0; c < n; c++)
        {
            K k = decl[c] ?? Infer(rows.Select(x => x[c]));
            while (true)
            {
                bool ok = true;
                foreach (var row in rows)
                    if (row[c] is not DBNull && !Conv(row[c], k, out _)) { ok = false; break; }
                if (ok) break;
                k = k == K.Int ? K.Big : K.Str;
            }
            kinds[c] = k;
            foreach (var row in rows)
            {
                if (row[c] is DBNull) { row[c] = null; continue; }
                Conv(row[c], k, out row[c]);
                if (row[c] is string s && s.Length > 4000 || row[c] is byte[] by && by.Length > 8000) big[c] = true;
            }
        }

        o.B(0x81); o.U16(n);
        for (int c = 0; c < n; c++)
        {
            o.I32(0); o.U16(0x0001);
            switch (kinds[c])
            {
                case K.Int: o.B(0x26); o.B(4); break;
                case K.Big: o.B(0x26); o.B(8); break;
                case K.Bit: o.B(0x68); o.B(1); break;
                // Decimal, numeric and money columns are sent as 8-byte float. SQL Server sends
                // them as DECIMAL/NUMERIC or MONEY, which keep exact values.
                case K.Flt: o.B(0x6D); o.B(8); break;
                // Date, datetime2 and smalldatetime columns are all sent as 8-byte DATETIME,
                // rounded to 1/300 of a second. SQL Server sends each with its own type and
                // precision.
                case K.Dt: o.B(0x6F); o.B(8); break;
                case K.Str: o.B(0xE7); o.U16(big[c] ? 0xFFFF : 8000); o.Bytes(Tds.Collation); break;
                case K.Bin: o.B(0xA5); o.U16(big[c] ? 0xFFFF : 8000); break;
            }
            o.BStr(names[c]);
        }
        foreach (var row in rows)
        {
            o.B(0xD1);
            for (int c = 0; c < n; c++) WriteValue(o, kinds[c], big[c], row[c]);
        }
        return rows.Count;
    }

    static void WriteValue(Tds o, K k, bool plp, object v)
    {
        if (k is K.Str or K.Bin)
        {
            var data = v == null ? null : v as byte[] ?? Encoding.Unicode.GetBytes((string)v);
            if (!plp) { if (data == null) o.U16(0xFFFF); else { o.U16(data.Length); o.Bytes(data); } return; }
            if (data == null) { o.I64(-1); return; }
            o.I64(data.Length);
            if (data.Length > 0) { o.I32(data.Length); o.Bytes(data); }
            o.I32(0);
            return;
        }
        if (v == null) { o.B(0); return; }
        switch (k)
        {
            case K.Int: o.B(4); o.I32((int)(long)v); break;
            case K.Big: o.B(8); o.I64((long)v); break;
            case K.Bit: o.B(1); o.B((bool)v ? 1 : 0); break;
            case K.Flt: o.B(8); o.I64(BitConverter.DoubleToInt64Bits((double)v)); break;
            case K.Dt:
                var dt = (DateTime)v; int days = (dt.Date - new DateTime(1900, 1, 1)).Days;
                long ticks = (long)Math.Round(dt.TimeOfDay.Ticks * 300.0 / TimeSpan.TicksPerSecond);
                if (ticks >= 25920000) { days++; ticks = 0; }
                o.B(8); o.I32(days); o.I32((int)ticks); break;
        }
    }
}
