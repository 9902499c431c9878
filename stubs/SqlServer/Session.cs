// Stands in for SQL Server: one client connection, served by one MariaDB session.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net.Sockets;
using System.Text;
using System.Text.RegularExpressions;
using MySqlConnector;

namespace TdsServer
{
    sealed class Session
    {
        public const byte MajorVersion = 10;   // answers @@microsoftversion / 0x01000000 (SQL Server 2008 R2)
        const RegexOptions I = RegexOptions.IgnoreCase | RegexOptions.Singleline;
        const string Name = @"(\[(?:[^\]]|\]\])+\]|[\w#@$]+)";

        readonly TcpClient client;
        readonly TdsStream io;
        MySqlConnectionStringBuilder login;
        MySqlConnection db;
        uint tdsVersion;
        bool v72;
        string database = "master";
        long tran;          // the open transaction's descriptor, 0 when none
        int affected;       // rows changed by the last text run on MariaDB, -1 for none

        public Session(TcpClient client) { this.client = client; io = new TdsStream(client.GetStream()); }

        static void Log(string s) { Console.Error.WriteLine(DateTime.Now.ToString("HH:mm:ss.fff ") + s); }

        public void Run()
        {
            try
            {
                int type = io.Read(out var data);
                if (type == 0x12) { Prelogin(); type = io.Read(out data); }
                if (type != 0x10 || !Login(data)) return;
                while ((type = io.Read(out data)) >= 0)
                {
                    var t = new Tokens(v72);
                    // Status bit 0x08 asks for a reset and 0x10 for a reset that keeps the
                    // transaction; SQL Server resets the session in both cases, but here 0x10 with
                    // a transaction open resets nothing, and each reset opens a new MariaDB
                    // connection.
                    if ((io.Status & 0x08) != 0 || (io.Status & 0x10) != 0 && tran == 0) ResetSession(t);
                    switch (type)
                    {
                        case 0x01: Batch(data, t); break;
                        case 0x03: Rpc(data, t); break;
                        case 0x0E: Transaction(data, t); break;
                        // An attention packet gets only its acknowledging DONE; the previous
                        // request has already run to its end here, whereas SQL Server cancels a
                        // running request.
                        case 0x06: t.Done(Tokens.DoneTok, Tokens.Attn, 0, 0); break;
                        // Bulk load packets (type 7) and other request types end here in error
                        // 4002, where SQL Server accepts bulk loads.
                        default: t.Message(0xAA, 4002, 16, "Request type " + type + " is not supported by this stand-in.", null); t.Done(Tokens.DoneTok, Tokens.Error, 0, 0); break;
                    }
                    io.Write(4, t.ToArray());
                }
            }
            catch (Exception e) { Log("session ended: " + e.Message); }
            finally { db?.Dispose(); client.Close(); }
        }

        void Prelogin()
        {
            var w = new BinaryWriter(new MemoryStream());
            // The encryption option 2 tells the client that encryption is not supported, so the
            // login always travels in clear; SQL Server can offer TLS.
            byte[][] opts = { new byte[] { MajorVersion, 50, 0x06, 0x40, 0, 0 }, new byte[] { 2 }, new byte[] { 0 }, new byte[4], new byte[] { 0 } };
            int off = opts.Length * 5 + 1;
            for (int i = 0; i < opts.Length; i++)
            {
                w.Write((byte)i); w.Write((byte)(off >> 8)); w.Write((byte)off); w.Write((byte)0); w.Write((byte)opts[i].Length);
                off += opts[i].Length;
            }
            w.Write((byte)0xFF);
            foreach (var o in opts) w.Write(o);
            io.Write(4, ((MemoryStream)w.BaseStream).ToArray());
        }

        bool Login(byte[] d)
        {
            tdsVersion = BitConverter.ToUInt32(d, 4);
            v72 = (tdsVersion >> 24) >= 0x72;
            int size = BitConverter.ToInt32(d, 8);
            string Str(int p) => Encoding.Unicode.GetString(d, BitConverter.ToUInt16(d, p), BitConverter.ToUInt16(d, p + 2) * 2);
            string user = Str(40), dbName = Str(68);
            var pw = new byte[BitConverter.ToUInt16(d, 46) * 2];
            for (int i = 0; i < pw.Length; i++)
            {
                int b = d[BitConverter.ToUInt16(d, 44) + i] ^ 0xA5;
                pw[i] = (byte)((b << 4 | b >> 4) & 0xFF);
            }
            var t = new Tokens(v72);
            if ((d[25] & 0x80) != 0 || BitConverter.ToUInt16(d, 80) > 0)
                return LoginFailed(t, 18452, "Login failed. Windows authentication is not available on this SQL Server stand-in; use a SQL Server login (user name and password).");
            if (dbName == "" || dbName.Equals("master", StringComparison.OrdinalIgnoreCase)) dbName = null;
            login = new MySqlConnectionStringBuilder
            {
                Server = "127.0.0.1", Port = 3307, UserID = user, Password = Encoding.Unicode.GetString(pw), Database = dbName ?? "",
                Pooling = false, AllowUserVariables = true, SslMode = MySqlSslMode.None, GuidFormat = MySqlGuidFormat.None,
                ConvertZeroDateTime = true, CharacterSet = "utf8mb4", DefaultCommandTimeout = 0,
            };
            try { Connect(); }
            catch (MySqlException e)
            {
                Log("login of " + user + " failed: " + e.Message);
                if (e.ErrorCode == MySqlErrorCode.UnknownDatabase)
                    return LoginFailed(t, 4060, "Cannot open database \"" + dbName + "\" requested by the login. The login failed.");
                return LoginFailed(t, 18456, "Login failed for user '" + user + "'.");
            }
            database = dbName ?? "master";
            io.PacketSize = size >= 512 && size <= 32767 ? size : 4096;
            t.LoginAck(tdsVersion);
            t.Env(1, Tokens.B(database), Tokens.B("master"));
            t.Env(7, Tokens.BB(TypeInfo.Latin1CI), Tokens.BB(new byte[0]));
            t.Env(2, Tokens.B("us_english"), Tokens.B(""));
            t.Env(4, Tokens.B(io.PacketSize.ToString()), Tokens.B("4096"));
            t.Done(Tokens.DoneTok, 0, 0, 0);
            io.Write(4, t.ToArray());
            Log("login " + user + " database " + database + " tds 0x" + tdsVersion.ToString("X8"));
            return true;
        }

        bool LoginFailed(Tokens t, int number, string message)
        {
            t.Message(0xAA, number, 14, message, null);
            t.Done(Tokens.DoneTok, Tokens.Error, 0, 0);
            io.Write(4, t.ToArray());
            return false;
        }

        void Connect()
        {
            db?.Dispose();
            db = new MySqlConnection(login.ConnectionString);
            db.Open();
        }

        /// <summary>The client's reset-connection flag: a fresh MariaDB session, as at login.</summary>
        void ResetSession(Tokens t)
        {
            Connect();
            tran = 0;
            database = login.Database == "" ? "master" : login.Database;
            t.Env(18, new byte[1], new byte[1]);
        }

        int SkipHeaders(byte[] d) { return v72 && d.Length >= 4 && BitConverter.ToInt32(d, 0) <= d.Length ? BitConverter.ToInt32(d, 0) : 0; }

        // ---- Requests -------------------------------------------------------------------------

        void Batch(byte[] d, Tokens t)
        {
            int p = SkipHeaders(d);
            string sql = Encoding.Unicode.GetString(d, p, d.Length - p);
            Log("batch: " + Short(sql));
            affected = -1;
            try { RunBatch(sql.Trim(), t); t.Done(Tokens.DoneTok, affected >= 0 ? Tokens.Count : (ushort)0, 0, Math.Max(affected, 0)); }
            catch (Exception e) { Fail(t, e, null, Tokens.DoneTok); }
        }

        void Rpc(byte[] d, Tokens t)
        {
            var r = new BinaryReader(new MemoryStream(d));
            r.BaseStream.Position = SkipHeaders(d);
            string proc = null;
            try { RpcList(r, d.Length, t, ref proc); }
            catch (Exception e) { Fail(t, e, proc, Tokens.DoneProc); }
        }

        void RpcList(BinaryReader r, int end, Tokens t, ref string proc)
        {
            while (true)
            {
                int n = r.ReadUInt16();
                // Of the procedure ids TDS defines, only 10 (sp_executesql) is handled; any other,
                // such as sp_prepare or sp_execute, ends in error 2812.
                proc = n == 0xFFFF ? (r.ReadUInt16() == 10 ? "sp_executesql" : "#" + n) : Encoding.Unicode.GetString(r.ReadBytes(n * 2));
                r.ReadUInt16();
                var ps = new List<Param>();
                bool more = false;
                while (r.BaseStream.Position < end)
                {
                    byte b = r.ReadByte();
                    if (b == 0x80 || b == 0xFF || b == 0xFE) { more = true; break; }
                    var q = new Param { Name = Encoding.Unicode.GetString(r.ReadBytes(b * 2)), Output = (r.ReadByte() & 1) != 0 };
                    q.Type = TypeInfo.Read(r);
                    q.Value = q.Type.ReadValue(r);
                    ps.Add(q);
                }
                Log("rpc " + proc + "(" + string.Join(", ", ps.Select(q => q.Name + "=" + (q.Value is DBNull ? "NULL" : Short(TypeInfo.Text(q.Value))) + (q.Output ? " OUT" : ""))) + ")");
                try
                {
                    int status = Call(proc, ps, t);
                    t.ReturnStatus(status);
                    for (int i = 0; i < ps.Count; i++)
                        if (ps[i].Output) t.ReturnValue(i, ps[i].Name, ps[i].Type.ForOutput(), ps[i].Value);
                    t.Done(Tokens.DoneProc, more ? Tokens.More : (ushort)0, 0, 0);
                }
                catch (Exception e) { Fail(t, e, proc, Tokens.DoneProc, more); }
                if (!more) break;
            }
        }

        void Transaction(byte[] d, Tokens t)
        {
            var r = new BinaryReader(new MemoryStream(d));
            r.BaseStream.Position = SkipHeaders(d);
            int req = r.ReadUInt16();
            Log("transaction request " + req + (tran != 0 ? " (in transaction)" : ""));
            try
            {
                if (req == 5) { Begin(r.ReadByte(), t); }
                else if (req == 7 || req == 8)
                {
                    r.ReadBytes(r.ReadByte() * 2);
                    bool chain = (r.ReadByte() & 1) != 0;
                    Exec(req == 7 ? "COMMIT" : "ROLLBACK");
                    if (tran != 0) t.Env((byte)(req == 7 ? 9 : 10), new byte[1], Tokens.BB(BitConverter.GetBytes(tran)));
                    tran = 0;
                    if (chain) Begin(r.ReadByte(), t);
                }
                else throw new TdsError(4002, "Transaction request " + req + " is not supported by this stand-in.");
                t.Done(Tokens.DoneTok, 0, 0, 0);
            }
            catch (Exception e) { Fail(t, e, null, Tokens.DoneTok); }
        }

        static long lastTran;

        void Begin(byte isolation, Tokens t)
        {
            // TDS level 5, snapshot, runs as REPEATABLE READ, and level 0 keeps the session's
            // current level.
            string[] levels = { null, "READ UNCOMMITTED", "READ COMMITTED", "REPEATABLE READ", "SERIALIZABLE", "REPEATABLE READ" };
            if (isolation > 0 && isolation < levels.Length) Exec("SET SESSION TRANSACTION ISOLATION LEVEL " + levels[isolation]);
            Exec("START TRANSACTION");
            tran = System.Threading.Interlocked.Increment(ref lastTran);
            t.Env(8, Tokens.BB(BitConverter.GetBytes(tran)), new byte[1]);
        }

        void Fail(Tokens t, Exception e, string proc, byte done, bool more = false)
        {
            int number = 50000;
            byte cls = 16;
            if (e is TdsError te) { number = te.Number; cls = te.Class; }
            else if (e is MySqlException me && me.Number != 1644) number = me.Number;   // 1644 (SIGNAL) stays 50000, as RAISERROR gives
            else if (!(e is MySqlException)) Log(e.ToString());
            Log("error " + number + ": " + e.Message);
            t.Message(0xAA, number, cls, e.Message, proc);
            t.Done(done, (ushort)(Tokens.Error | (more ? Tokens.More : 0)), 0, 0);
        }

        // ---- Text batches ----------------------------------------------------------------------

        void RunBatch(string sql, Tokens t)
        {
            Match m;
            if (Regex.IsMatch(sql, @"^select\s+@@microsoftversion\s*/\s*0x01000000\s*;?$", I))
            {
                var types = new[] { TypeInfo.Of(TypeInfo.IntN, 4) };
                t.ColMetadata(types, new[] { "" });
                t.Row(types, new object[] { (int)MajorVersion });
                t.Done(Tokens.DoneTok, Tokens.More | Tokens.Count, 0xC1, 1);
                return;
            }
            if ((m = Regex.Match(sql, @"^use\s+" + Name + @"\s*;?", I)).Success)
            {
                string name = Unquote(m.Groups[1].Value);
                Exec("USE " + Id(name));
                t.Env(1, Tokens.B(name), Tokens.B(database));
                database = name;
                sql = sql.Substring(m.Length).Trim();
            }
            // File sizing: MariaDB has nothing to size.
            sql = Regex.Replace(sql, @"alter\s+database\s+" + Name + @"\s+modify\s+file\s*\([^)]*\)\s*;?", "", I).Trim();
            if (sql.Trim(';', ' ', '\r', '\n', '\t') == "") return;
            if ((m = Regex.Match(sql, @"^set\s+transaction\s+isolation\s+level\s+(read\s+uncommitted|read\s+committed|repeatable\s+read|serializable|snapshot)\s*;?$", I)).Success)
            {
                string level = Regex.Replace(m.Groups[1].Value.ToUpperInvariant(), @"\s+", " ");
                Exec("SET SESSION TRANSACTION ISOLATION LEVEL " + (level == "SNAPSHOT" ? "REPEATABLE READ" : level));
                return;
            }
            if ((m = Regex.Match(sql, @"^create\s+database\s+" + Name + @"(\s+collate\s+(\w+))?\s*;?$", I)).Success)
            {
                bool cs = m.Groups[3].Value.IndexOf("_CS", StringComparison.OrdinalIgnoreCase) >= 0;
                // Any collation containing _CS becomes utf8mb4_bin and any other, or none,
                // utf8mb4_general_ci; SQL Server keeps the collation named, so
                // Latin1_General_CS_AS becomes a binary comparison here.
                Exec("CREATE DATABASE " + Id(Unquote(m.Groups[1].Value)) + " CHARACTER SET utf8mb4 COLLATE " + (cs ? "utf8mb4_bin" : "utf8mb4_general_ci"));
                return;
            }
            if ((m = Regex.Match(sql, @"^create\s+login\s+" + Name + @"\s+from\s+windows\s*;?$", I)).Success) { CreateLogin(Unquote(m.Groups[1].Value)); return; }
            if ((m = Regex.Match(sql, @"^drop\s+login\s+" + Name + @"\s*;?$", I)).Success) { DropLogin(Unquote(m.Groups[1].Value)); return; }
            if ((m = Regex.Match(sql, @"^create\s+user\s+" + Name + @"(\s+for\s+login\s+" + Name + @")?\s*;?$", I)).Success)
            {
                CreateUser(Unquote(m.Groups[1].Value), Unquote(m.Groups[3].Success ? m.Groups[3].Value : m.Groups[1].Value));
                return;
            }
            if ((m = Regex.Match(sql, @"^drop\s+user\s+" + Name + @"\s*;?$", I)).Success) { DropUser(Unquote(m.Groups[1].Value)); return; }
            if ((m = Regex.Match(sql, @"^exec(?:ute)?\s+(?:\[?dbo\]?\.)?\[?(sp_addrolemember|sp_helprolemember)\]?\s+(.*?);?$", I)).Success)
            {
                var args = Regex.Matches(m.Groups[2].Value, @"N?'((?:[^']|'')*)'").Select(a => new Param { Value = a.Groups[1].Value.Replace("''", "'") }).ToList();
                Call(m.Groups[1].Value, args, t);
                return;
            }
            // Any other text goes to MariaDB unchanged, so T-SQL that MariaDB does not parse fails
            // with a MariaDB error number where SQL Server would run it.
            RunText(sql, null, t, Tokens.DoneTok);
        }

        /// <summary>Runs SQL on MariaDB and sends every result set it gives.</summary>
        void RunText(string sql, List<MySqlParameter> ps, Tokens t, byte done)
        {
            using (var cmd = new MySqlCommand(sql, db))
            {
                if (ps != null) cmd.Parameters.AddRange(ps.ToArray());
                using (var r = cmd.ExecuteReader()) { Send(r, t, done); affected = r.RecordsAffected; }
            }
        }

        void Send(MySqlDataReader r, Tokens t, byte done)
        {
            do
            {
                if (r.FieldCount == 0) continue;
                var cols = r.GetColumnSchema().Cast<MySqlDbColumn>().ToArray();
                var types = cols.Select(Map).ToArray();
                t.ColMetadata(types, cols.Select(c => c.ColumnName).ToArray());
                var values = new object[cols.Length];
                long n = 0;
                for (; r.Read(); n++)
                {
                    r.GetValues(values);
                    t.Row(types, values);
                }
                t.Done(done, Tokens.More | Tokens.Count, 0xC1, n);
            } while (r.NextResult());
        }

        /// <summary>The TDS type a MariaDB column goes out as.</summary>
        static TypeInfo Map(MySqlDbColumn c)
        {
            switch (c.ProviderType)
            {
                case MySqlDbType.Bool: return TypeInfo.Of(TypeInfo.BitN, 1);
                case MySqlDbType.Bit: return c.ColumnSize <= 1 ? TypeInfo.Of(TypeInfo.BitN, 1) : TypeInfo.Of(TypeInfo.IntN, 8);
                case MySqlDbType.Byte: case MySqlDbType.UByte: case MySqlDbType.Int16: case MySqlDbType.UInt16:
                case MySqlDbType.Int24: case MySqlDbType.UInt24: case MySqlDbType.Int32: case MySqlDbType.Year:
                    return TypeInfo.Of(TypeInfo.IntN, 4);
                case MySqlDbType.UInt32: case MySqlDbType.Int64: case MySqlDbType.UInt64: return TypeInfo.Of(TypeInfo.IntN, 8);
                case MySqlDbType.Float: case MySqlDbType.Double: case MySqlDbType.Decimal: case MySqlDbType.NewDecimal:
                    // DECIMAL and NEWDECIMAL go out as 8-byte floats, so exact decimals can lose
                    // digits; SQL Server sends decimal columns with their precision and scale.
                    return TypeInfo.Of(TypeInfo.FltN, 8);
                case MySqlDbType.DateTime: case MySqlDbType.Timestamp: case MySqlDbType.Date: case MySqlDbType.Newdate:
                    // DATE columns go out as datetime with a midnight time, where SQL Server's
                    // date type has no time part.
                    return TypeInfo.Of(TypeInfo.DateTimN, 8);
                case MySqlDbType.TinyBlob: case MySqlDbType.Blob: case MySqlDbType.MediumBlob: case MySqlDbType.LongBlob:
                case MySqlDbType.Binary: case MySqlDbType.VarBinary:
                    return TypeInfo.Of(TypeInfo.VarBinary, 0xFFFF);
                default:
                    // Up to twice the characters MariaDB declares (a character may take two UTF-16 units).
                    int n = 2 * (c.ColumnSize ?? 0);
                    // A varchar(255) column, say, is declared as 1020 bytes (510 characters), not
                    // the 510 bytes SQL Server gives nvarchar(255); columns over 2000 characters
                    // go out as nvarchar(max).
                    return TypeInfo.Of(TypeInfo.NVarChar, n > 0 && n <= 4000 ? 2 * n : 0xFFFF);
            }
        }

        // ---- Procedure calls -------------------------------------------------------------------

        sealed class Param { public string Name = ""; public bool Output; public TypeInfo Type; public object Value; }

        /// <summary>Runs an RPC; its return status.</summary>
        int Call(string proc, List<Param> ps, Tokens t)
        {
            // Only sp_executesql, sp_addrolemember and sp_helprolemember are served among system
            // procedures; any other name is looked up as a MariaDB procedure or function in the
            // current database.
            string name = Regex.Replace(proc, @"^(\[?(dbo|sys)\]?\.)", "", I).Trim('[', ']');
            switch (name.ToLowerInvariant())
            {
                case "sp_executesql":
                    {
                        if (ps.Count == 0) throw new TdsError(8144, "Procedure or function sp_executesql has too few arguments specified.");
                        var names = ps.Count > 1 && ps[1].Value is string decl ? Regex.Matches(decl, @"@\w+").Select(x => x.Value).ToList() : new List<string>();
                        var args = new List<MySqlParameter>();
                        for (int i = 2; i < ps.Count; i++)
                            args.Add(new MySqlParameter(ps[i].Name != "" ? ps[i].Name : names[i - 2], ps[i].Value));
                        RunText((string)ps[0].Value, args, t, Tokens.DoneInProc);
                        return 0;
                    }
                case "sp_addrolemember": AddRoleMember(Arg(ps, 0), Arg(ps, 1)); return 0;
                case "sp_helprolemember":
                    RunText("SELECT rm.Role AS DbRole, rm.User AS MemberName FROM mysql.roles_mapping rm WHERE rm.Role = @role AND EXISTS " +
                            "(SELECT 1 FROM mysql.db d WHERE d.User = rm.User AND d.Host = rm.Host AND d.Db = DATABASE()) ORDER BY rm.User",
                            new List<MySqlParameter> { new MySqlParameter("@role", Arg(ps, 0)) }, t, Tokens.DoneInProc);
                    return 0;
            }
            var kinds = Column<string>("SELECT ROUTINE_TYPE FROM information_schema.ROUTINES WHERE ROUTINE_SCHEMA = DATABASE() AND ROUTINE_NAME = @n", name);
            var cmdParams = new List<MySqlParameter>();
            if (kinds.Contains("PROCEDURE"))
            {
                var modes = Column<string>("SELECT PARAMETER_MODE FROM information_schema.PARAMETERS WHERE SPECIFIC_SCHEMA = DATABASE() " +
                                            "AND SPECIFIC_NAME = @n AND ROUTINE_TYPE = 'PROCEDURE' ORDER BY ORDINAL_POSITION", name);
                if (ps.Count > modes.Count) throw new TdsError(8144, "Procedure or function " + name + " has too many arguments specified.");
                var sql = new StringBuilder();
                var args = new List<string>();
                for (int i = 0; i < modes.Count; i++)
                {
                    // Arguments the client leaves out are passed as NULL, where SQL Server uses
                    // the parameter's default or raises error 201 when it has none.
                    cmdParams.Add(new MySqlParameter("@_tds_a" + i, i < ps.Count ? ps[i].Value : DBNull.Value));
                    if (modes[i] == "IN") { args.Add("@_tds_a" + i); continue; }
                    sql.Append("SET @_tds_o" + i + " = @_tds_a" + i + "; ");
                    args.Add("@_tds_o" + i);
                }
                sql.Append("CALL " + Id(name) + "(" + string.Join(", ", args) + ")");
                RunText(sql.ToString(), cmdParams, t, Tokens.DoneInProc);
                var outs = Enumerable.Range(0, ps.Count).Where(i => ps[i].Output && modes[i] != "IN").ToList();
                if (outs.Count > 0)
                    using (var r = new MySqlCommand("SELECT " + string.Join(", ", outs.Select(i => "@_tds_o" + i)), db).ExecuteReader())
                    {
                        r.Read();
                        for (int k = 0; k < outs.Count; k++) ps[outs[k]].Value = r.GetValue(k) is byte[] b ? Encoding.UTF8.GetString(b) : r.GetValue(k);
                    }
                return 0;
            }
            if (kinds.Contains("FUNCTION"))
            {
                // A procedure's return value: a MariaDB function of that name.
                for (int i = 0; i < ps.Count; i++) cmdParams.Add(new MySqlParameter("@_tds_a" + i, ps[i].Value));
                using (var cmd = new MySqlCommand("SELECT " + Id(name) + "(" + string.Join(", ", cmdParams.Select(q => q.ParameterName)) + ")", db))
                {
                    cmd.Parameters.AddRange(cmdParams.ToArray());
                    object v = cmd.ExecuteScalar();
                    return v == null || v is DBNull ? 0 : Convert.ToInt32(v);
                }
            }
            throw new TdsError(2812, "Could not find stored procedure '" + proc + "'.");
        }

        static string Arg(List<Param> ps, int i) { return i < ps.Count && ps[i].Value is string s ? s : throw new TdsError(8144, "A required argument is missing."); }

        // ---- Server principals: logins are MariaDB accounts 'name'@'%', a database user is the account's grant on the database,
        //      database roles are MariaDB roles. ------------------------------------------------------------------------

        static string Account(string name) { return "'" + MySqlHelper.EscapeString(name) + "'@'%'"; }

        bool LoginExists(string name) { return Column<long>("SELECT COUNT(*) FROM mysql.user WHERE User = @n AND Host = '%'", name)[0] > 0; }

        bool UserExists(string name) { return Column<long>("SELECT COUNT(*) FROM mysql.db WHERE User = @n AND Host = '%' AND Db = DATABASE()", name)[0] > 0; }

        string CurrentDatabase()
        {
            var d = Column<object>("SELECT DATABASE()", null)[0] as string;
            return d ?? throw new TdsError(15151, "No database is selected; users belong to a database.");
        }

        void CreateLogin(string name)
        {
            if (LoginExists(name)) throw new TdsError(15025, "The server principal '" + name + "' already exists.");
            // A Windows login: no password can be given for it here, so the account cannot log in.
            Exec("CREATE USER " + Account(name) + " ACCOUNT LOCK");
        }

        void DropLogin(string name)
        {
            if (!LoginExists(name)) throw new TdsError(15151, "Cannot drop the login '" + name + "', because it does not exist or you do not have permission.");
            Exec("DROP USER " + Account(name));
        }

        void CreateUser(string user, string loginName)
        {
            string d = CurrentDatabase();
            if (!LoginExists(loginName)) throw new TdsError(15007, "'" + loginName + "' is not a valid login or you do not have permission.");
            if (UserExists(loginName)) throw new TdsError(15023, "User, group, or role '" + user + "' already exists in the current database.");
            // The least database privilege MariaDB records; it lets the account open the database.
            Exec("GRANT SHOW VIEW ON " + Id(d) + ".* TO " + Account(loginName));
        }

        void DropUser(string user)
        {
            string d = CurrentDatabase();
            if (!UserExists(user)) throw new TdsError(15151, "Cannot drop the user '" + user + "', because it does not exist or you do not have permission.");
            foreach (var role in Column<string>("SELECT Role FROM mysql.roles_mapping WHERE User = @n AND Host = '%'", user))
                Exec("REVOKE " + Id(role) + " FROM " + Account(user));
            Exec("SET DEFAULT ROLE NONE FOR " + Account(user));
            Exec("REVOKE ALL PRIVILEGES ON " + Id(d) + ".* FROM " + Account(user));
        }

        void AddRoleMember(string role, string member)
        {
            CurrentDatabase();
            if (!UserExists(member)) throw new TdsError(15410, "User or role '" + member + "' does not exist in this database.");
            Exec("GRANT " + Id(role) + " TO " + Account(member));
            Exec("SET DEFAULT ROLE " + Id(role) + " FOR " + Account(member));
        }

        // ---- Helpers ---------------------------------------------------------------------------

        void Exec(string sql) { using (var c = new MySqlCommand(sql, db)) c.ExecuteNonQuery(); }

        List<T> Column<T>(string sql, string n)
        {
            var list = new List<T>();
            using (var c = new MySqlCommand(sql, db))
            {
                c.Parameters.AddWithValue("@n", n);
                using (var r = c.ExecuteReader()) while (r.Read()) list.Add((T)r.GetValue(0));
            }
            return list;
        }

        static string Unquote(string name) { return name.StartsWith("[") ? name.Substring(1, name.Length - 2).Replace("]]", "]") : name; }

        static string Id(string name) { return "`" + name.Replace("`", "``") + "`"; }

        static string Short(string s) { s = Regex.Replace(s, @"\s+", " "); return s.Length > 200 ? s.Substring(0, 200) + "..." : s; }
    }
}
