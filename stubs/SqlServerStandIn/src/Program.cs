// Stand-in for the source system's Microsoft SQL Server, which ZaldaLin.Tools reads through
// DbProviderFactories "System.Data.SqlClient" (DataTools.GetData). The framework keeps that provider
// name for its own SqlClient (an app config entry cannot replace it), so the stand-in is the server
// end: it speaks enough TDS 7.4 on 127.0.0.1 for SqlClient to log in and run SELECT batches, and
// runs them on SQLite. The connection string's Initial Catalog names the database file
// <folder>/<catalog>.db (an unknown catalog fails the login as SQL Server does); user and password
// are taken as given. T-SQL the DataTools queries use is turned into SQLite (TSql.ToSQLite).
// Result columns go out as bigint, float or nvarchar after the values SQLite returns.
//   mono SqlServerStandIn.exe [port, default 1433] [database folder, default the current folder]
// The form's server is then 127.0.0.1 (or 127.0.0.1,port for another port).
using System;
using System.Collections.Generic;
using System.Data.SQLite;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace SqlServerStandIn
{
    public static class Program
    {
        public static void Main(string[] args)
        {
            int port = args.Length > 0 ? int.Parse(args[0]) : 1433;
            string dir = Path.GetFullPath(args.Length > 1 ? args[1] : ".");
            Listen(port, dir);
            Console.WriteLine("SQL Server stand-in on 127.0.0.1," + port + " databases " + dir);
            Thread.Sleep(Timeout.Infinite);
        }

        /// <summary>Accepts connections on 127.0.0.1:port in the background.</summary>
        public static TcpListener Listen(int port, string dir)
        {
            SQLiteFunction.RegisterFunction(typeof(TSql.IsNumeric));
            var l = new TcpListener(IPAddress.Loopback, port);
            l.Start();
            new Thread(() =>
            {
                while (true)
                {
                    TcpClient c;
                    try { c = l.AcceptTcpClient(); } catch (Exception) { return; }
                    new Thread(() => { using (c) new Session(c.GetStream(), dir).Run(); }) { IsBackground = true }.Start();
                }
            }) { IsBackground = true }.Start();
            return l;
        }
    }

    /// <summary>One client connection: prelogin, login, then SQL batches.</summary>
    class Session
    {
        readonly Stream s;
        readonly string dir;
        int packetSize = 4096;
        SQLiteConnection db;

        public Session(Stream s, string dir) { this.s = s; this.dir = dir; }

        public void Run()
        {
            try
            {
                while (true)
                {
                    byte type;
                    byte[] msg = Read(out type);
                    if (msg == null) break;
                    if (type == 0x12) PreLogin();
                    else if (type == 0x10) { if (!Login(msg)) break; }
                    else if (type == 0x01) Batch(msg);
                    else if (type == 0x06) Send(Done(0x0020, 0, 0));
                    else Send(Error("不支持的请求类型 " + type, 0) , Done(0x0002, 0, 0));
                }
            }
            catch (IOException) { }
            finally { db?.Dispose(); }
        }

        // A message is one or more packets (8-byte header, status bit 1 on the last).
        byte[] Read(out byte type)
        {
            var ms = new MemoryStream();
            type = 0;
            while (true)
            {
                byte[] h = ReadN(8);
                if (h == null) return null;
                type = h[0];
                ms.Write(ReadN((h[2] << 8 | h[3]) - 8), 0, (h[2] << 8 | h[3]) - 8);
                if ((h[1] & 1) == 1) return ms.ToArray();
            }
        }

        byte[] ReadN(int n)
        {
            byte[] b = new byte[n];
            for (int got = 0, r; got < n; got += r)
                if ((r = s.Read(b, got, n - got)) == 0) return null;
            return b;
        }

        void Send(params byte[][] tokens)
        {
            var all = new List<byte>();
            foreach (var t in tokens) all.AddRange(t);
            int max = packetSize - 8, id = 1;
            for (int off = 0; off < all.Count || off == 0; off += max)
            {
                int n = Math.Min(max, all.Count - off);
                bool last = off + n >= all.Count;
                var p = new List<byte> { 0x04, (byte)(last ? 1 : 0), (byte)((n + 8) >> 8), (byte)(n + 8), 0, 0, (byte)id++, 0 };
                p.AddRange(all.GetRange(off, n));
                s.Write(p.ToArray(), 0, p.Count);
                if (last) break;
            }
            s.Flush();
        }

        void PreLogin()
        {
            // VERSION, ENCRYPTION = not supported (no TLS), INSTOPT, THREADID, MARS off, terminator.
            byte[][] opts = { new byte[] { 16, 0, 0, 0, 0, 0 }, new byte[] { 2 }, new byte[] { 0 }, new byte[4], new byte[] { 0 } };
            var head = new List<byte>();
            var data = new List<byte>();
            for (int i = 0; i < opts.Length; i++)
            {
                int off = opts.Length * 5 + 1 + data.Count;
                head.AddRange(new byte[] { (byte)i, (byte)(off >> 8), (byte)off, 0, (byte)opts[i].Length });
                data.AddRange(opts[i]);
            }
            head.Add(0xFF);
            head.AddRange(data);
            Send(head.ToArray());
        }

        bool Login(byte[] m)
        {
            packetSize = Math.Max(512, Math.Min(32767, BitConverter.ToInt32(m, 8)));
            string database = Ucs2(m, BitConverter.ToUInt16(m, 68), BitConverter.ToUInt16(m, 70));
            string file = Path.Combine(dir, database + ".db");
            if (database == "" || !File.Exists(file))
            {
                Send(Error("无法打开登录所请求的数据库 \"" + database + "\"。登录失败。", 4060), Done(0x0002, 0, 0));
                return false;
            }
            db = new SQLiteConnection("Data Source=" + file + ";FailIfMissing=True");
            db.Open();
            var ack = new List<byte> { 1, 0x74, 0, 0, 4 };
            ack.AddRange(BVar("Microsoft SQL Server"));
            ack.AddRange(new byte[] { 11, 0, 0, 0 });
            Send(Env(1, BVar(database), BVar("master")), Env(4, BVar(packetSize.ToString()), BVar("4096")),
                Env(7, new byte[] { 5, 0x09, 0x04, 0xD0, 0x00, 0x34 }, new byte[] { 0 }), Token(0xAD, ack), Done(0, 0, 0));
            return true;
        }

        void Batch(byte[] m)
        {
            int skip = BitConverter.ToInt32(m, 0);   // ALL_HEADERS
            string sql = Encoding.Unicode.GetString(m, skip, m.Length - skip);
            var tokens = new List<byte[]>();
            try
            {
                using (var cmd = new SQLiteCommand(TSql.ToSQLite(sql), db))
                using (var r = cmd.ExecuteReader())
                {
                    if (r.FieldCount == 0) { tokens.Add(Done(0x0010, 0xC3, r.RecordsAffected < 0 ? 0 : r.RecordsAffected)); Send(tokens.ToArray()); return; }
                    var rows = new List<object[]>();
                    while (r.Read()) { var v = new object[r.FieldCount]; r.GetValues(v); rows.Add(v); }
                    // Column type: bigint when every value is an integer, float when numbers, else nvarchar.
                    var types = new char[r.FieldCount];
                    for (int i = 0; i < types.Length; i++)
                    {
                        types[i] = 'i';
                        foreach (var row in rows)
                        {
                            object v = row[i];
                            if (v is DBNull) continue;
                            if (v is string || v is byte[] || v is DateTime || v is bool || v is Guid) { types[i] = 's'; break; }
                            if (!(v is long || v is int || v is short || v is byte)) types[i] = 'f';
                        }
                        if (rows.TrueForAll(row => row[i] is DBNull)) types[i] = 's';
                    }
                    var meta = new List<byte> { 0x81, (byte)types.Length, (byte)(types.Length >> 8) };
                    for (int i = 0; i < types.Length; i++)
                    {
                        // Every column is flagged nullable whatever its values; SQL Server sets
                        // this flag from each result column's own nullability.
                        meta.AddRange(new byte[] { 0, 0, 0, 0, 0x01, 0 });   // user type, flags: nullable
                        if (types[i] == 'i') meta.AddRange(new byte[] { 0x26, 8 });
                        else if (types[i] == 'f') meta.AddRange(new byte[] { 0x6D, 8 });
                        else meta.AddRange(new byte[] { 0xE7, 0x40, 0x1F, 0x09, 0x04, 0xD0, 0x00, 0x34 });
                        meta.AddRange(BVar(r.GetName(i)));
                    }
                    tokens.Add(meta.ToArray());
                    foreach (var row in rows)
                    {
                        var b = new List<byte> { 0xD1 };
                        for (int i = 0; i < types.Length; i++)
                        {
                            object v = row[i];
                            if (v is DBNull) b.AddRange(types[i] == 's' ? new byte[] { 0xFF, 0xFF } : new byte[] { 0 });
                            else if (types[i] == 'i') { b.Add(8); b.AddRange(BitConverter.GetBytes(Convert.ToInt64(v))); }
                            else if (types[i] == 'f') { b.Add(8); b.AddRange(BitConverter.GetBytes(Convert.ToDouble(v))); }
                            else
                            {
                                byte[] t = Encoding.Unicode.GetBytes(v is byte[] bs ? Encoding.UTF8.GetString(bs) : Convert.ToString(v, System.Globalization.CultureInfo.InvariantCulture));
                                // Text over 8000 bytes is cut to 8000 here, where SQL Server
                                // returns a selected value whole.
                                if (t.Length > 8000) Array.Resize(ref t, 8000);
                                b.Add((byte)t.Length); b.Add((byte)(t.Length >> 8)); b.AddRange(t);
                            }
                        }
                        tokens.Add(b.ToArray());
                    }
                    tokens.Add(Done(0x0010, 0xC1, rows.Count));
                }
            }
            catch (SQLiteException ex)
            {
                tokens.Clear();
                // Each SQLite failure goes out as error 208 with SQLite's own message, while SQL
                // Server uses 208 only for an invalid object name and other numbers for other
                // errors.
                tokens.Add(Error(ex.Message, 208));
                tokens.Add(Done(0x0002, 0xC1, 0));
            }
            Send(tokens.ToArray());
        }

        static string Ucs2(byte[] m, int off, int chars) => Encoding.Unicode.GetString(m, off, chars * 2);

        static byte[] BVar(string v)
        {
            var b = new List<byte> { (byte)v.Length };
            b.AddRange(Encoding.Unicode.GetBytes(v));
            return b.ToArray();
        }

        static byte[] Token(byte type, List<byte> body)
        {
            body.InsertRange(0, new[] { type, (byte)body.Count, (byte)(body.Count >> 8) });
            return body.ToArray();
        }

        static byte[] Env(byte type, byte[] now, byte[] old)
        {
            var b = new List<byte> { type };
            b.AddRange(now);
            b.AddRange(old);
            return Token(0xE3, b);
        }

        static byte[] Done(int status, int cmd, long count)
        {
            var b = new List<byte> { 0xFD, (byte)status, (byte)(status >> 8), (byte)cmd, (byte)(cmd >> 8) };
            b.AddRange(BitConverter.GetBytes(count));
            return b.ToArray();
        }

        static byte[] Error(string msg, int number)
        {
            var b = new List<byte>(BitConverter.GetBytes(number)) { 1, 16, (byte)msg.Length, (byte)(msg.Length >> 8) };
            b.AddRange(Encoding.Unicode.GetBytes(msg));
            b.AddRange(BVar("127.0.0.1"));
            b.AddRange(BVar(""));
            b.AddRange(BitConverter.GetBytes(1));
            return Token(0xAA, b);
        }
    }
}
