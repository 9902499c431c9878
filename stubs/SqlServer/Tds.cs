// Stands in for SQL Server: the TDS wire format the stand-in speaks (packets, tokens, data types).
using System;
using System.IO;
using System.Numerics;
using System.Text;

namespace TdsServer
{
    /// <summary>TDS packets: reads whole messages, writes replies split to the packet size.</summary>
    sealed class TdsStream
    {
        readonly Stream s;
        public int PacketSize = 4096;
        public byte Status;

        public TdsStream(Stream s) { this.s = s; }

        /// <summary>Reads one message; its type, or -1 when the client is gone.</summary>
        public int Read(out byte[] data)
        {
            var ms = new MemoryStream();
            var h = new byte[8];
            int type = -1;
            data = null;
            while (true)
            {
                if (!Fill(h)) return -1;
                if (type < 0) { type = h[0]; Status = h[1]; }
                var body = new byte[((h[2] << 8) | h[3]) - 8];
                if (!Fill(body)) return -1;
                ms.Write(body, 0, body.Length);
                if ((h[1] & 1) != 0) break;
            }
            data = ms.ToArray();
            return type;
        }

        bool Fill(byte[] b)
        {
            for (int o = 0, n; o < b.Length; o += n)
                if ((n = s.Read(b, o, b.Length - o)) <= 0) return false;
            return true;
        }

        public void Write(byte type, byte[] data)
        {
            int off = 0;
            byte id = 1;
            do
            {
                int n = Math.Min(PacketSize - 8, data.Length - off);
                var p = new byte[n + 8];
                p[0] = type;
                p[1] = (byte)(off + n >= data.Length ? 1 : 0);
                p[2] = (byte)((n + 8) >> 8);
                p[3] = (byte)(n + 8);
                // Bytes 4 and 5 (the SPID) and byte 7 (the window) stay zero here. SQL Server
                // instead puts the session's SPID in bytes 4 and 5 of its reply packets.
                p[6] = id++;
                Buffer.BlockCopy(data, off, p, 8, n);
                s.Write(p, 0, p.Length);
                off += n;
            } while (off < data.Length);
            s.Flush();
        }
    }

    /// <summary>A SQL Server error to hand to the client as an ERROR token.</summary>
    sealed class TdsError : Exception
    {
        public readonly int Number;
        public readonly byte Class;
        public TdsError(int number, string message, byte cls = 16) : base(message) { Number = number; Class = cls; }
    }

    /// <summary>TYPE_INFO of a column or parameter, and its values.</summary>
    sealed class TypeInfo
    {
        public byte Type;
        public int Len;
        public byte Prec, Scale;
        public byte[] Coll;

        public const byte IntN = 0x26, BitN = 0x68, FltN = 0x6D, DateTimN = 0x6F, NVarChar = 0xE7, VarBinary = 0xA5;
        public static readonly byte[] Latin1CI = { 0x09, 0x04, 0xD0, 0x00, 0x34 };   // SQL_Latin1_General_CP1_CI_AS
        static readonly DateTime Base1900 = new DateTime(1900, 1, 1);
        static readonly Encoding Ansi = Encoding.Latin1;

        public static TypeInfo Of(byte type, int len = 0) { return new TypeInfo { Type = type, Len = len }; }

        bool HasUShortLen => Type == 0xE7 || Type == 0xEF || Type == 0xA7 || Type == 0xAF || Type == 0xA5 || Type == 0xAD;
        bool HasColl => Type == 0xE7 || Type == 0xEF || Type == 0xA7 || Type == 0xAF || Type == 0x63 || Type == 0x23;
        bool IsLob => Type == 0x63 || Type == 0x23 || Type == 0x22;
        bool Plp => HasUShortLen && Len == 0xFFFF;

        static int FixedLen(byte t)
        {
            switch (t)
            {
                case 0x1F: return 0;
                case 0x30: case 0x32: return 1;
                case 0x34: return 2;
                case 0x38: case 0x3B: case 0x3A: case 0x7A: return 4;
                case 0x7F: case 0x3E: case 0x3D: case 0x3C: return 8;
                default: return -1;
            }
        }

        public static TypeInfo Read(BinaryReader r)
        {
            var t = new TypeInfo { Type = r.ReadByte() };
            if (FixedLen(t.Type) >= 0) { t.Len = FixedLen(t.Type); return t; }
            switch (t.Type)
            {
                case 0x26: case 0x68: case 0x6D: case 0x6F: case 0x6E: case 0x24: t.Len = r.ReadByte(); break;
                case 0x6A: case 0x6C: t.Len = r.ReadByte(); t.Prec = r.ReadByte(); t.Scale = r.ReadByte(); break;
                case 0x28: break;
                case 0x29: case 0x2A: case 0x2B: t.Scale = r.ReadByte(); break;
                // Types with no case here are refused with error 8016, among them xml,
                // sql_variant, CLR UDT and table-valued parameters. SQL Server accepts these as
                // RPC parameters.
                default:
                    if (t.HasUShortLen) t.Len = r.ReadUInt16();
                    else if (t.IsLob) t.Len = r.ReadInt32();
                    else throw new TdsError(8016, "Parameter type 0x" + t.Type.ToString("X2") + " is not supported by this stand-in.");
                    if (t.HasColl) t.Coll = r.ReadBytes(5);
                    break;
            }
            return t;
        }

        public void WriteInfo(BinaryWriter w)
        {
            w.Write(Type);
            if (FixedLen(Type) >= 0 || Type == 0x28) return;
            // A type info with no collation of its own goes out with the fixed Latin1CI bytes. SQL
            // Server sends the collation of the column or parameter itself.
            if (HasUShortLen) { w.Write((ushort)Len); if (HasColl) w.Write(Coll ?? Latin1CI); }
            else if (Type == 0x6A || Type == 0x6C) { w.Write((byte)Len); w.Write(Prec); w.Write(Scale); }
            else if (Type == 0x2A) w.Write(Scale);
            else w.Write((byte)Len);
        }

        /// <summary>The nullable form the stand-in sends back for an OUTPUT parameter of this type.</summary>
        public TypeInfo ForOutput()
        {
            switch (Type)
            {
                case 0x30: return Of(IntN, 1);
                case 0x34: return Of(IntN, 2);
                case 0x38: return Of(IntN, 4);
                case 0x7F: return Of(IntN, 8);
                case 0x32: return Of(BitN, 1);
                case 0x3B: return Of(FltN, 4);
                case 0x3E: return Of(FltN, 8);
                case 0x3D: return Of(DateTimN, 8);
                case 0x3A: return Of(DateTimN, 4);
                case 0x63: return new TypeInfo { Type = NVarChar, Len = 0xFFFF, Coll = Coll };
                case 0x23: return new TypeInfo { Type = 0xA7, Len = 0xFFFF, Coll = Coll };
                case 0x22: return Of(VarBinary, 0xFFFF);
                case 0x26: case 0x68: case 0x6D: case 0x6F: case 0x6A: case 0x6C: case 0x28: case 0x2A:
                    return this;
                // Any type not listed comes back as nvarchar with a length of 8000 bytes. SQL
                // Server returns an OUTPUT parameter in its declared type.
                default: return HasUShortLen ? this : Of(NVarChar, 8000);
            }
        }

        public object ReadValue(BinaryReader r)
        {
            int n = FixedLen(Type);
            if (n < 0)
            {
                if (Plp) return Bytes(ReadPlp(r));
                if (HasUShortLen) { n = r.ReadUInt16(); if (n == 0xFFFF) return DBNull.Value; return Bytes(r.ReadBytes(n)); }
                if (IsLob) { n = r.ReadInt32(); if (n == -1) return DBNull.Value; return Bytes(r.ReadBytes(n)); }
                n = r.ReadByte();
            }
            if (n == 0) return DBNull.Value;
            switch (Type)
            {
                case 0x30: case 0x32: case 0x34: case 0x38: case 0x7F: case 0x26:
                    return n == 1 ? r.ReadByte() : n == 2 ? r.ReadInt16() : n == 4 ? r.ReadInt32() : (object)r.ReadInt64();
                case 0x68: return r.ReadByte() != 0;
                case 0x3B: case 0x3E: case 0x6D: return n == 4 ? r.ReadSingle() : (object)r.ReadDouble();
                case 0x3A: case 0x3D: case 0x6F:
                    if (n == 4) return Base1900.AddDays(r.ReadUInt16()).AddMinutes(r.ReadUInt16());
                    return Base1900.AddDays(r.ReadInt32()).AddTicks((long)Math.Round(r.ReadUInt32() * (TimeSpan.TicksPerSecond / 300.0)));
                case 0x3C: case 0x7A: case 0x6E:
                    return n == 4 ? r.ReadInt32() / 10000m : ((long)r.ReadInt32() << 32 | r.ReadUInt32()) / 10000m;
                case 0x6A: case 0x6C:
                    {
                        bool pos = r.ReadByte() != 0;
                        var mag = new byte[n];
                        r.Read(mag, 0, n - 1);
                        decimal d = (decimal)new BigInteger(mag) / (decimal)BigInteger.Pow(10, Scale);
                        return pos ? d : -d;
                    }
                case 0x24: return new Guid(r.ReadBytes(16));
                case 0x28: return Date(r);
                case 0x29: return new TimeSpan(Time(r, n));
                case 0x2A: { long t = Time(r, n - 3); return Date(r).AddTicks(t); }
                case 0x2B: { long t = Time(r, n - 5); var d = Date(r).AddTicks(t); return d.AddMinutes(r.ReadInt16()); }
            }
            throw new TdsError(8016, "Parameter type 0x" + Type.ToString("X2") + " is not supported by this stand-in.");
        }

        static DateTime Date(BinaryReader r) { var b = r.ReadBytes(3); return DateTime.MinValue.AddDays(b[0] | b[1] << 8 | b[2] << 16); }

        long Time(BinaryReader r, int n)
        {
            long v = 0;
            var b = r.ReadBytes(n);
            for (int i = n - 1; i >= 0; i--) v = v << 8 | b[i];
            return v * (long)Math.Pow(10, 7 - Scale);
        }

        static byte[] ReadPlp(BinaryReader r)
        {
            if (r.ReadUInt64() == ulong.MaxValue) return null;
            var ms = new MemoryStream();
            for (uint n; (n = r.ReadUInt32()) != 0;) ms.Write(r.ReadBytes((int)n), 0, (int)n);
            return ms.ToArray();
        }

        object Bytes(byte[] b)
        {
            if (b == null) return DBNull.Value;
            if (Type == 0xE7 || Type == 0xEF || Type == 0x63) return Encoding.Unicode.GetString(b);
            if (Type == 0xA7 || Type == 0xAF || Type == 0x23) return Ansi.GetString(b);
            return b;
        }

        public void WriteValue(BinaryWriter w, object v)
        {
            bool nul = v == null || v is DBNull;
            if (HasUShortLen)
            {
                byte[] b = nul ? null : Type == 0xA5 || Type == 0xAD ? v as byte[] ?? Encoding.UTF8.GetBytes(Text(v))
                    : (Type == 0xA7 || Type == 0xAF ? Ansi : Encoding.Unicode).GetBytes(Text(v));
                if (Plp)
                {
                    if (b == null) { w.Write(ulong.MaxValue); return; }
                    w.Write((ulong)b.Length);
                    if (b.Length > 0) { w.Write(b.Length); w.Write(b); }
                    w.Write(0);
                }
                else if (b == null) w.Write((ushort)0xFFFF);
                else { int n = Math.Min(b.Length, Len); w.Write((ushort)n); w.Write(b, 0, n); }
                return;
            }
            if (nul) { w.Write((byte)0); return; }
            switch (Type)
            {
                case IntN:
                    w.Write((byte)Len);
                    if (Len == 1) w.Write(Convert.ToByte(v)); else if (Len == 2) w.Write(Convert.ToInt16(v));
                    else if (Len == 4) w.Write(Convert.ToInt32(v)); else w.Write(Convert.ToInt64(v));
                    break;
                case BitN: w.Write((byte)1); w.Write((byte)(Convert.ToDecimal(v) != 0 ? 1 : 0)); break;
                case FltN:
                    w.Write((byte)Len);
                    if (Len == 4) w.Write(Convert.ToSingle(v)); else w.Write(Convert.ToDouble(v));
                    break;
                case DateTimN:
                    {
                        var d = Convert.ToDateTime(v);
                        w.Write((byte)Len);
                        if (Len == 4) { w.Write((ushort)(d.Date - Base1900).Days); w.Write((ushort)d.TimeOfDay.TotalMinutes); break; }
                        int days = (d.Date - Base1900).Days;
                        long t = (long)Math.Round(d.TimeOfDay.Ticks / (TimeSpan.TicksPerSecond / 300.0));
                        if (t >= 25920000) { days++; t = 0; }
                        w.Write(days);
                        w.Write((uint)t);
                        break;
                    }
                case 0x6A: case 0x6C:
                    {
                        int size = Prec <= 9 ? 4 : Prec <= 19 ? 8 : Prec <= 28 ? 12 : 16;
                        decimal d = Math.Round(Convert.ToDecimal(v) * (decimal)Math.Pow(10, Scale));
                        var mag = new byte[size];
                        var b = BigInteger.Abs(new BigInteger(d)).ToByteArray();
                        Array.Copy(b, mag, Math.Min(b.Length, size));
                        w.Write((byte)(size + 1));
                        w.Write((byte)(d < 0 ? 0 : 1));
                        w.Write(mag);
                        break;
                    }
                case 0x28: case 0x2A:
                    {
                        var d = Convert.ToDateTime(v);
                        int tn = Type == 0x28 ? 0 : Scale <= 2 ? 3 : Scale <= 4 ? 4 : 5;
                        w.Write((byte)(tn + 3));
                        long t = d.TimeOfDay.Ticks / (long)Math.Pow(10, 7 - Scale);
                        for (int i = 0; i < tn; i++, t >>= 8) w.Write((byte)t);
                        int days = (d.Date - DateTime.MinValue).Days;
                        w.Write((byte)days); w.Write((byte)(days >> 8)); w.Write((byte)(days >> 16));
                        break;
                    }
                // Other types cannot be written here, among them money, uniqueidentifier, time,
                // datetimeoffset, ntext and the fixed-length types. SQL Server sends values of
                // every type.
                default: throw new TdsError(8016, "Type 0x" + Type.ToString("X2") + " cannot be sent by this stand-in.");
            }
        }

        public static string Text(object v)
        {
            if (v is byte[] b) return Encoding.UTF8.GetString(b);
            if (v is DateTime d) return d.ToString("yyyy-MM-dd HH:mm:ss.fff");
            if (v is IFormattable f) return f.ToString(null, System.Globalization.CultureInfo.InvariantCulture);
            return v.ToString();
        }
    }

    /// <summary>A reply being built: the tokens of one response message.</summary>
    sealed class Tokens
    {
        public const ushort More = 0x01, Error = 0x02, Count = 0x10, Attn = 0x20;
        public const byte DoneTok = 0xFD, DoneProc = 0xFE, DoneInProc = 0xFF;
        public static string Server = Environment.MachineName;
        readonly MemoryStream ms = new MemoryStream();
        public readonly BinaryWriter W;
        readonly bool v72;

        public Tokens(bool v72) { this.v72 = v72; W = new BinaryWriter(ms); }

        public byte[] ToArray() { W.Flush(); return ms.ToArray(); }

        public static byte[] B(string s) { var b = Encoding.Unicode.GetBytes(s); var r = new byte[b.Length + 1]; r[0] = (byte)s.Length; b.CopyTo(r, 1); return r; }

        public static byte[] BB(byte[] b) { var r = new byte[b.Length + 1]; r[0] = (byte)b.Length; b.CopyTo(r, 1); return r; }

        public void BVar(string s) { W.Write(B(s)); }

        public void Done(byte token, ushort status, ushort cmd, long rows)
        {
            W.Write(token); W.Write(status); W.Write(cmd);
            if (v72) W.Write(rows); else W.Write((int)rows);
        }

        public void Message(byte token, int number, byte cls, string msg, string proc)
        {
            var t = new Tokens(v72);
            // State here, and the line number below, are always written as 1. SQL Server sends the
            // error's real state and the line where it was raised.
            t.W.Write(number); t.W.Write((byte)1); t.W.Write(cls);
            t.W.Write((ushort)msg.Length); t.W.Write(Encoding.Unicode.GetBytes(msg));
            t.BVar(Server); t.BVar(proc ?? "");
            if (v72) t.W.Write(1); else t.W.Write((short)1);
            var a = t.ToArray();
            W.Write(token); W.Write((ushort)a.Length); W.Write(a);
        }

        public void Env(byte type, byte[] newValue, byte[] oldValue)
        {
            W.Write((byte)0xE3); W.Write((ushort)(1 + newValue.Length + oldValue.Length));
            W.Write(type); W.Write(newValue); W.Write(oldValue);
        }

        public void LoginAck(uint tdsVersion)
        {
            var name = B("Microsoft SQL Server");
            W.Write((byte)0xAD); W.Write((ushort)(1 + 4 + name.Length + 4)); W.Write((byte)1);
            W.Write(new[] { (byte)(tdsVersion >> 24), (byte)(tdsVersion >> 16), (byte)(tdsVersion >> 8), (byte)tdsVersion });
            W.Write(name);
            W.Write(new byte[] { Session.MajorVersion, 50, 0x06, 0x40 });
        }

        /// <summary>
        /// Every column and return value gets user type 0 and flags 1, which marks it as nullable
        /// only. SQL Server sets these per column, for instance for identity, computed or
        /// non-nullable columns.
        /// </summary>
        void UserTypeFlags() { if (v72) W.Write(0); else W.Write((short)0); W.Write((ushort)1); }

        public void ColMetadata(TypeInfo[] types, string[] names)
        {
            W.Write((byte)0x81); W.Write((ushort)types.Length);
            for (int i = 0; i < types.Length; i++) { UserTypeFlags(); types[i].WriteInfo(W); BVar(names[i]); }
        }

        public void Row(TypeInfo[] types, object[] values)
        {
            W.Write((byte)0xD1);
            for (int i = 0; i < types.Length; i++) types[i].WriteValue(W, values[i]);
        }

        public void ReturnStatus(int value) { W.Write((byte)0x79); W.Write(value); }

        public void ReturnValue(int ordinal, string name, TypeInfo type, object value)
        {
            W.Write((byte)0xAC); W.Write((ushort)ordinal); BVar(name); W.Write((byte)1);
            UserTypeFlags(); type.WriteInfo(W); type.WriteValue(W, value);
        }
    }
}
