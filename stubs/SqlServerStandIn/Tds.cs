// Stand-in for SQL Server, used only to run the demos on a machine without one (not a defect):
// the TDS side (MS-TDS) of one client connection, as much as System.Data.SqlClient needs.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Net.Sockets;
using System.Text;
using System.Text.RegularExpressions;
using Mono.Data.Sqlite;

namespace SqlServerStandIn
{
    class Tds
    {
        class Col
        {
            public byte Type, Len, Prec, Scale;
        }

        static readonly CultureInfo Inv = CultureInfo.InvariantCulture;
        static readonly byte[] Collation = { 0x09, 0x04, 0xD0, 0x00, 0x34 };
        static readonly byte[] Version = { 10, 50, 0x06, 0x40 };
        readonly TcpClient client;
        readonly Stream net;
        readonly MemoryStream o = new MemoryStream();
        readonly BinaryWriter w;
        SqliteConnection db;
        int packetSize = 4096;
        long lastDone = -1;

        public Tds(TcpClient client)
        {
            this.client = client;
            net = client.GetStream();
            w = new BinaryWriter(o);
        }

        public void Run()
        {
            try
            {
                byte type;
                byte[] msg;
                while ((msg = Receive(out type)) != null)
                {
                    if (type == 0x12)
                        PreLogin();
                    else if (type == 0x10)
                        Login(msg);
                    else if (type == 1 && db != null)
                        Batch(msg);
                    else if (type == 3 && db != null)
                        Rpc(msg);
                    else if (type == 6)
                        Done(0xFD, 0x20, 0, 0);
                    else
                    {
                        // Any other message type, or a batch or RPC that arrives before a
                        // successful login, gets error 50000 in this stub; SQL Server also handles
                        // message types that are not handled here, such as bulk load.
                        Error(50000, 16, "SqlServerStandIn: unsupported TDS message type " + type);
                        Done(0xFD, 2, 0, 0);
                    }
                    Send();
                }
            }
            catch (Exception e)
            {
                if (Program.Verbose)
                    Console.Error.WriteLine(e);
            }
            finally
            {
                client.Close();
            }
        }

        byte[] Receive(out byte type)
        {
            var msg = new MemoryStream();
            var header = new byte[8];
            while (true)
            {
                if (!Fill(header))
                {
                    type = 0;
                    return null;
                }
                type = header[0];
                var body = new byte[((header[2] << 8) | header[3]) - 8];
                if (!Fill(body))
                    return null;
                msg.Write(body, 0, body.Length);
                if ((header[1] & 1) != 0)
                    return msg.ToArray();
            }
        }

        bool Fill(byte[] buf)
        {
            for (int n = 0, got; n < buf.Length; n += got)
                if ((got = net.Read(buf, n, buf.Length - n)) <= 0)
                    return false;
            return true;
        }

        void Send()
        {
            byte[] data = o.ToArray();
            o.SetLength(0);
            lastDone = -1;
            var packets = new MemoryStream();
            int pos = 0;
            byte id = 1;
            do
            {
                int n = Math.Min(packetSize - 8, data.Length - pos);
                bool last = pos + n == data.Length;
                packets.Write(new byte[] { 4, (byte)(last ? 1 : 0), (byte)((n + 8) >> 8), (byte)(n + 8), 0, 0, id++, 0 }, 0, 8);
                packets.Write(data, pos, n);
                pos += n;
            }
            while (pos < data.Length);
            packets.WriteTo(net);
        }

        void PreLogin()
        {
            byte[][] opts = { new byte[] { Version[0], Version[1], Version[2], Version[3], 0, 0 }, new byte[] { 2 }, new byte[] { 0 }, new byte[0], new byte[] { 0 } };
            int off = opts.Length * 5 + 1;
            for (int i = 0; i < opts.Length; i++)
            {
                w.Write(new byte[] { (byte)i, (byte)(off >> 8), (byte)off, 0, (byte)opts[i].Length });
                off += opts[i].Length;
            }
            w.Write((byte)0xFF);
            foreach (var opt in opts)
                w.Write(opt);
        }

        void Login(byte[] msg)
        {
            Func<int, string> field = at => Encoding.Unicode.GetString(msg, BitConverter.ToUInt16(msg, at), BitConverter.ToUInt16(msg, at + 2) * 2);
            string name = field(68);
            // Any login succeeds here once the name read from the message is a key of
            // Program.Catalogs; user name and password are never checked, unlike SQL Server, which
            // authenticates every login.
            if (!Program.Catalogs.TryGetValue(name, out db))
            {
                Error(4060, 11, "Cannot open database \"" + name + "\" requested by the login. The login failed.");
                Done(0xFD, 2, 0, 0);
                return;
            }
            int size = BitConverter.ToInt32(msg, 8);
            Env(1, name, "");
            long p = Begin(0xE3);
            w.Write((byte)7);
            w.Write((byte)5);
            w.Write(Collation);
            w.Write((byte)0);
            End(p);
            Env(4, (size >= 512 && size <= 32767 ? size : 4096).ToString(Inv), "4096");
            p = Begin(0xAD);
            w.Write(new byte[] { 1, msg[7], msg[6], msg[5], msg[4] });
            BVar("Microsoft SQL Server");
            w.Write(Version);
            End(p);
            Done(0xFD, 0, 0, 0);
            packetSize = size >= 512 && size <= 32767 ? size : 4096;
        }

        void Batch(byte[] msg)
        {
            int skip = BitConverter.ToInt32(msg, 0);
            if (skip < 4 || skip > msg.Length)
                skip = 0;
            Execute(Encoding.Unicode.GetString(msg, skip, msg.Length - skip), null, false);
        }

        void Rpc(byte[] msg)
        {
            int p = BitConverter.ToInt32(msg, 0);
            int n = BitConverter.ToUInt16(msg, p);
            string proc = n == 0xFFFF ? "#" + BitConverter.ToUInt16(msg, p + 2) : Encoding.Unicode.GetString(msg, p + 2, n * 2);
            p += n == 0xFFFF ? 6 : 4 + n * 2;
            var args = new List<KeyValuePair<string, object>>();
            try
            {
                while (p < msg.Length)
                {
                    n = msg[p];
                    string name = Encoding.Unicode.GetString(msg, p + 1, n * 2);
                    p += 2 + n * 2;
                    args.Add(new KeyValuePair<string, object>(name, Read(msg, ref p)));
                }
            }
            catch (Exception e)
            {
                proc = e.Message;
            }
            // Only sp_executesql runs in this stub, with the statement text as the first argument
            // and parameter values taken from the third on; any other procedure gets error 50000,
            // whereas SQL Server runs any procedure the login may execute.
            if ((proc == "#10" || proc.EndsWith("sp_executesql", StringComparison.OrdinalIgnoreCase)) && args.Count > 0 && args[0].Value is string)
                Execute((string)args[0].Value, args.GetRange(Math.Min(2, args.Count), args.Count - Math.Min(2, args.Count)), true);
            else
            {
                Error(50000, 16, "SqlServerStandIn: only sp_executesql is supported (" + proc + ")");
                Done(0xFE, 2, 0, 0);
            }
        }

        // A parameter value of sp_executesql: the demos send only nvarchar, nchar and int.
        static object Read(byte[] b, ref int p)
        {
            byte t = b[p++];
            if (t == 0xE7 || t == 0xEF)
            {
                int len = BitConverter.ToUInt16(b, p + 7);
                p += 9;
                if (len == 0xFFFF)
                    return DBNull.Value;
                p += len;
                return Encoding.Unicode.GetString(b, p - len, len);
            }
            if (t == 0x26)
            {
                int len = b[p + 1];
                p += 2 + len;
                return len == 0 ? (object)DBNull.Value : len == 1 ? b[p - 1] : len == 2 ? BitConverter.ToInt16(b, p - 2)
                    : len == 4 ? BitConverter.ToInt32(b, p - 4) : BitConverter.ToInt64(b, p - 8);
            }
            // Rpc catches this and sends the message back as an error, whereas SQL Server accepts
            // parameters of every type.
            throw new NotSupportedException("SqlServerStandIn: unsupported parameter type 0x" + t.ToString("X2"));
        }

        void Execute(string text, List<KeyValuePair<string, object>> args, bool rpc)
        {
            byte token = rpc ? (byte)0xFF : (byte)0xFD;
            bool failed = false;
            lock (db)
            {
                foreach (var stmt in Program.Split(text))
                {
                    string sql = Program.Rewrite(stmt);
                    if (sql.Length == 0)
                        continue;
                    if (Program.Verbose)
                        Console.Error.WriteLine(sql);
                    long start = o.Position;
                    try
                    {
                        using (var cmd = new SqliteCommand(sql, db))
                        {
                            if (args != null)
                                foreach (var a in args)
                                    cmd.Parameters.Add(new SqliteParameter(a.Key, a.Value));
                            using (var r = cmd.ExecuteReader())
                            {
                                if (r.FieldCount == 0)
                                {
                                    Done(token, r.RecordsAffected >= 0 ? 0x11 : 1, 0xC3, Math.Max(r.RecordsAffected, 0));
                                    continue;
                                }
                                var rows = new List<object[]>();
                                while (r.Read())
                                {
                                    var row = new object[r.FieldCount];
                                    for (int i = 0; i < row.Length; i++)
                                        row[i] = r.GetValue(i);
                                    rows.Add(row);
                                }
                                var cols = new Col[r.FieldCount];
                                w.Write((byte)0x81);
                                w.Write((ushort)cols.Length);
                                for (int i = 0; i < cols.Length; i++)
                                {
                                    cols[i] = Map(r.GetDataTypeName(i), rows, i);
                                    w.Write(0);
                                    w.Write((ushort)1);
                                    w.Write(cols[i].Type);
                                    if (cols[i].Type == 0xE7 || cols[i].Type == 0xA5)
                                        w.Write((ushort)0xFFFF);
                                    else
                                        w.Write(cols[i].Len);
                                    if (cols[i].Type == 0xE7)
                                        w.Write(Collation);
                                    if (cols[i].Type == 0x6A)
                                        w.Write(new[] { cols[i].Prec, cols[i].Scale });
                                    BVar(r.GetName(i));
                                }
                                foreach (var row in rows)
                                {
                                    w.Write((byte)0xD1);
                                    for (int i = 0; i < cols.Length; i++)
                                        Value(cols[i], row[i]);
                                }
                                Done(token, 0x11, 0xC1, rows.Count);
                            }
                        }
                    }
                    catch (Exception e)
                    {
                        o.SetLength(start);
                        // Every failure becomes error 50000 at severity 16 carrying the SQLite
                        // message, where SQL Server would report its own error number and text for
                        // the same statement.
                        Error(50000, 16, e is SqliteException ? e.Message : e.GetType().Name + ": " + e.Message);
                        failed = true;
                        break;
                    }
                }
            }
            if (rpc)
            {
                w.Write((byte)0x79);
                w.Write(0);
                Done(0xFE, failed ? 2 : 0, 0, 0);
            }
            else if (failed || lastDone < 0)
                Done(0xFD, failed ? 2 : 0, 0, 0);
            else
                o.GetBuffer()[lastDone] &= 0xFE;
        }

        static Col Map(string decl, List<object[]> rows, int i)
        {
            var m = Regex.Match(decl ?? "", @"^\s*(\w*)\s*(\(\s*(\d+)\s*(,\s*(\d+))?)?");
            string t = m.Groups[1].Value.ToLowerInvariant();
            if (t == "")
            {
                t = "int";
                foreach (var row in rows)
                {
                    object v = row[i];
                    if (v is byte[])
                        t = "varbinary";
                    else if (v is string && t != "varbinary")
                        t = "nvarchar";
                    else if (v is double && (t == "int" || t == "bigint"))
                        t = "dec";
                    else if (v is long && t == "int" && ((long)v > int.MaxValue || (long)v < int.MinValue))
                        t = "bigint";
                }
            }
            switch (t)
            {
                case "int": case "integer":
                    return new Col { Type = 0x26, Len = 4 };
                case "smallint":
                    return new Col { Type = 0x26, Len = 2 };
                case "tinyint":
                    return new Col { Type = 0x26, Len = 1 };
                case "bigint":
                    return new Col { Type = 0x26, Len = 8 };
                case "bit":
                    return new Col { Type = 0x68, Len = 1 };
                case "money": case "smallmoney":
                    return new Col { Type = 0x6E, Len = 8 };
                case "float":
                    return new Col { Type = 0x6D, Len = 8 };
                case "real":
                    return new Col { Type = 0x6D, Len = 4 };
                case "datetime": case "smalldatetime": case "date": case "datetime2":
                    return new Col { Type = 0x6F, Len = 8 };
                case "image": case "varbinary": case "binary": case "blob":
                    return new Col { Type = 0xA5 };
                case "decimal": case "numeric": case "dec":
                    byte prec = t == "dec" ? (byte)38 : m.Groups[3].Success ? byte.Parse(m.Groups[3].Value) : (byte)18;
                    byte scale = t == "dec" ? (byte)4 : m.Groups[5].Success ? byte.Parse(m.Groups[5].Value) : (byte)0;
                    return new Col { Type = 0x6A, Prec = prec, Scale = scale, Len = (byte)(prec < 10 ? 5 : prec < 20 ? 9 : prec < 29 ? 13 : 17) };
            }
            return new Col { Type = 0xE7 };
        }

        void Value(Col c, object v)
        {
            bool isNull = v == null || v is DBNull;
            if (c.Type == 0xE7 || c.Type == 0xA5)
            {
                if (isNull)
                {
                    w.Write(-1L);
                    return;
                }
                byte[] d = v as byte[];
                if (c.Type == 0xE7)
                    d = Encoding.Unicode.GetBytes(d != null ? Encoding.UTF8.GetString(d) : Convert.ToString(v, Inv));
                else if (d == null)
                    d = Encoding.UTF8.GetBytes(Convert.ToString(v, Inv));
                w.Write((long)d.Length);
                if (d.Length > 0)
                {
                    w.Write(d.Length);
                    w.Write(d);
                }
                w.Write(0);
                return;
            }
            if (isNull)
            {
                w.Write((byte)0);
                return;
            }
            w.Write(c.Len);
            switch (c.Type)
            {
                case 0x26:
                    long x = Convert.ToInt64(v, Inv);
                    w.Write(BitConverter.GetBytes(x), 0, c.Len);
                    break;
                case 0x68:
                    w.Write((byte)(Convert.ToBoolean(v, Inv) ? 1 : 0));
                    break;
                case 0x6D:
                    if (c.Len == 4)
                        w.Write(Convert.ToSingle(v, Inv));
                    else
                        w.Write(Convert.ToDouble(v, Inv));
                    break;
                case 0x6E:
                    long money = (long)Math.Round(Convert.ToDecimal(v, Inv) * 10000);
                    w.Write((int)(money >> 32));
                    w.Write((uint)money);
                    break;
                case 0x6A:
                    decimal d = Math.Round(Convert.ToDecimal(v, Inv), c.Scale);
                    decimal mag = Math.Abs(d);
                    for (int i = 0; i < c.Scale; i++)
                        mag *= 10;
                    int[] bits = decimal.GetBits(decimal.Truncate(mag));
                    w.Write((byte)(d < 0 ? 0 : 1));
                    for (int i = 0; i < (c.Len - 1) / 4; i++)
                        w.Write(i < 3 ? bits[i] : 0);
                    break;
                case 0x6F:
                    DateTime t = v is DateTime ? (DateTime)v : DateTime.Parse(Convert.ToString(v, Inv), Inv);
                    w.Write((t.Date - new DateTime(1900, 1, 1)).Days);
                    w.Write((uint)Math.Round(t.TimeOfDay.Ticks * 300.0 / TimeSpan.TicksPerSecond));
                    break;
            }
        }

        void Error(int number, byte severity, string message)
        {
            long p = Begin(0xAA);
            w.Write(number);
            w.Write((byte)1);
            w.Write(severity);
            message = message.Length > 4000 ? message.Substring(0, 4000) : message;
            w.Write((ushort)message.Length);
            w.Write(Encoding.Unicode.GetBytes(message));
            BVar("SqlServerStandIn");
            BVar("");
            w.Write(1);
            End(p);
        }

        void Done(byte token, int status, int curCmd, long count)
        {
            w.Write(token);
            if (token == 0xFD)
                lastDone = o.Position;
            w.Write((ushort)status);
            w.Write((ushort)curCmd);
            w.Write(count);
        }

        void Env(byte type, string value, string old)
        {
            long p = Begin(0xE3);
            w.Write(type);
            BVar(value);
            BVar(old);
            End(p);
        }

        void BVar(string s)
        {
            w.Write((byte)s.Length);
            w.Write(Encoding.Unicode.GetBytes(s));
        }

        long Begin(byte token)
        {
            w.Write(token);
            w.Write((ushort)0);
            return o.Position;
        }

        void End(long p)
        {
            long len = o.Position - p;
            o.GetBuffer()[p - 2] = (byte)len;
            o.GetBuffer()[p - 1] = (byte)(len >> 8);
        }
    }
}
