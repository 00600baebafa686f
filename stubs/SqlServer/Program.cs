// Stand-in for Microsoft SQL Server, which can't be had here: a small TDS server on 127.0.0.1 that accepts any
// login and hands each SQL batch and each sp_executesql call, with its parameters, to PostgreSQL through Npgsql,
// answering with the rows, column names, NULLs and row counts, and with errors as TDS errors.
// Usage: SqlServer PORT NPGSQL-CONNECTION-STRING
using System;
using System.Globalization;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using Npgsql;

static class Program
{
    static readonly byte[] Collation = { 0x09, 0x04, 0xD0, 0x00, 0x34 };
    static string pgConnection;

    static void Main(string[] args)
    {
        pgConnection = args[1];
        using (var pg = new NpgsqlConnection(pgConnection))
        {
            pg.Open();
            // T-SQL joins strings with +.
            new NpgsqlCommand("do $$ begin create operator + (leftarg = text, rightarg = text, function = textcat); " +
                "exception when duplicate_function then null; end $$", pg).ExecuteNonQuery();
        }
        var listener = new TcpListener(IPAddress.Loopback, int.Parse(args[0]));
        listener.Start();
        Console.WriteLine("TDS on 127.0.0.1:" + args[0]);
        while (true)
        {
            TcpClient client = listener.AcceptTcpClient();
            new Thread(() => Serve(client)) { IsBackground = true }.Start();
        }
    }

    static void Serve(TcpClient client)
    {
        try
        {
            using (client)
            using (NetworkStream net = client.GetStream())
            using (var pg = new NpgsqlConnection(pgConnection))
            {
                pg.Open();
                byte type;
                byte[] msg;
                while ((msg = Receive(net, out type)) != null)
                {
                    var o = new MemoryStream();
                    var w = new BinaryWriter(o);
                    if (type == 0x12)
                        Prelogin(w);
                    else if (type == 0x10)
                        Login(w);
                    else if (type == 0x01 || type == 0x03)
                        Execute(w, msg, type == 0x03, pg);
                    else
                        Done(w, 0xFD, 0x20, 0);
                    Send(net, o.ToArray());
                }
            }
        }
        catch (IOException) { }
    }

    /// <summary>One message, joined from its packets; null when the client has gone.</summary>
    static byte[] Receive(Stream s, out byte type)
    {
        var msg = new MemoryStream();
        var header = new byte[8];
        type = 0;
        do
        {
            if (!ReadAll(s, header, 8))
                return null;
            type = header[0];
            var body = new byte[(header[2] << 8 | header[3]) - 8];
            if (!ReadAll(s, body, body.Length))
                return null;
            msg.Write(body, 0, body.Length);
        } while ((header[1] & 1) == 0);
        return msg.ToArray();
    }

    static bool ReadAll(Stream s, byte[] buf, int n)
    {
        for (int got = 0, k; got < n; got += k)
            if ((k = s.Read(buf, got, n - got)) == 0)
                return false;
        return true;
    }

    static void Send(Stream s, byte[] data)
    {
        const int Size = 4096 - 8;
        byte id = 1;
        for (int off = 0; off == 0 || off < data.Length; off += Size)
        {
            int n = Math.Min(Size, data.Length - off);
            bool last = off + n >= data.Length;
            s.Write(new byte[] { 0x04, (byte)(last ? 1 : 0), (byte)((n + 8) >> 8), (byte)(n + 8), 0, 0, id++, 0 }, 0, 8);
            s.Write(data, off, n);
        }
    }

    static void Prelogin(BinaryWriter w)
    {
        // VERSION, ENCRYPTION (not supported: no TLS follows), INSTOPT, THREADID, MARS.
        byte[][] data = { new byte[] { 15, 0, 0x07, 0xD0, 0, 0 }, new byte[] { 2 }, new byte[] { 0 }, new byte[4], new byte[] { 0 } };
        int offset = data.Length * 5 + 1;
        for (int i = 0; i < data.Length; i++)
        {
            w.Write(new byte[] { (byte)i, (byte)(offset >> 8), (byte)offset, 0, (byte)data[i].Length });
            offset += data[i].Length;
        }
        w.Write((byte)0xFF);
        foreach (byte[] d in data)
            w.Write(d);
    }

    static void Login(BinaryWriter w)
    {
        Token(w, 0xE3, b => { b.Write((byte)7); b.Write((byte)5); b.Write(Collation); b.Write((byte)0); });
        Token(w, 0xE3, b => { b.Write((byte)4); BVarChar(b, "4096"); BVarChar(b, "4096"); });
        Token(w, 0xAD, b =>
        {
            b.Write((byte)1);
            b.Write(new byte[] { 0x74, 0, 0, 0x04 });
            BVarChar(b, "Microsoft SQL Server");
            b.Write(new byte[] { 15, 0, 0x07, 0xD0 });
        });
        Done(w, 0xFD, 0, 0);
    }

    static void Execute(BinaryWriter w, byte[] msg, bool rpc, NpgsqlConnection pg)
    {
        var o = new MemoryStream();
        var res = new BinaryWriter(o);
        try
        {
            var r = new BinaryReader(new MemoryStream(msg));
            r.ReadBytes(r.ReadInt32() - 4); // ALL_HEADERS
            var cmd = new NpgsqlCommand { Connection = pg };
            if (!rpc)
                cmd.CommandText = Encoding.Unicode.GetString(r.ReadBytes(msg.Length - (int)r.BaseStream.Position));
            else
                ReadRpc(r, cmd);
            using (NpgsqlDataReader reader = cmd.ExecuteReader())
            {
                do
                {
                    if (reader.FieldCount == 0)
                        continue;
                    ColMetadata(res, reader);
                    long rows = 0;
                    for (; reader.Read(); rows++)
                        Row(res, reader);
                    Done(res, rpc ? (byte)0xFF : (byte)0xFD, 0x11, rows);
                } while (reader.NextResult());
                int affected = reader.RecordsAffected;
                if (rpc)
                    res.Write(new byte[] { 0x79, 0, 0, 0, 0 });
                Done(res, rpc ? (byte)0xFE : (byte)0xFD, (ushort)(affected >= 0 ? 0x10 : 0), Math.Max(affected, 0));
            }
            w.Write(o.ToArray());
        }
        catch (Exception ex) when (ex is NpgsqlException || ex is InvalidOperationException || ex is NotSupportedException)
        {
            // Every error goes out with the same fixed number, state and class, whatever
            // PostgreSQL reported, unlike SQL Server, whose errors carry their own numbers and
            // severities.
            Token(w, 0xAA, b =>
            {
                b.Write(50000);
                b.Write((byte)1);
                b.Write((byte)16);
                b.Write((ushort)ex.Message.Length);
                b.Write(Encoding.Unicode.GetBytes(ex.Message));
                BVarChar(b, "SqlServer");
                BVarChar(b, "");
                b.Write(1);
            });
            Done(w, rpc ? (byte)0xFE : (byte)0xFD, 0x02, 0);
        }
    }

    /// <summary>sp_executesql: @stmt, @params, then the named values.</summary>
    static void ReadRpc(BinaryReader r, NpgsqlCommand cmd)
    {
        // The procedure name or id is read past and never checked, so every RPC runs as if it were
        // sp_executesql, which SQL Server does not do.
        ushort nameLength = r.ReadUInt16();
        if (nameLength == 0xFFFF)
            r.ReadUInt16();
        else
            r.ReadBytes(nameLength * 2);
        r.ReadUInt16(); // option flags
        for (int i = 0; r.BaseStream.Position < r.BaseStream.Length; i++)
        {
            string name = Encoding.Unicode.GetString(r.ReadBytes(r.ReadByte() * 2));
            r.ReadByte(); // status
            object value = ReadValue(r);
            if (i == 0)
                cmd.CommandText = (string)value;
            else if (i > 1)
                cmd.Parameters.AddWithValue(name.TrimStart('@'), value ?? DBNull.Value);
        }
    }

    static object ReadValue(BinaryReader r)
    {
        byte type = r.ReadByte();
        if (type == 0x26) // INTN
        {
            r.ReadByte();
            switch (r.ReadByte())
            {
                case 0: return null;
                case 1: return (int)r.ReadByte();
                case 2: return (int)r.ReadInt16();
                case 4: return r.ReadInt32();
                default: return r.ReadInt64();
            }
        }
        // Only integer and nvarchar or nchar parameters are read; any other type, which SQL Server
        // would take, makes the whole call fail with a TDS error.
        if (type != 0xE7 && type != 0xEF) // NVARCHAR, NCHAR
            throw new NotSupportedException("Parameter type 0x" + type.ToString("X2") + " is not supported");
        ushort max = r.ReadUInt16();
        r.ReadBytes(5);
        if (max != 0xFFFF)
        {
            ushort n = r.ReadUInt16();
            return n == 0xFFFF ? null : Encoding.Unicode.GetString(r.ReadBytes(n));
        }
        if (r.ReadUInt64() == ulong.MaxValue) // PLP: chunks up to one of length 0
            return null;
        var text = new MemoryStream();
        for (uint n; (n = r.ReadUInt32()) != 0;)
            text.Write(r.ReadBytes((int)n), 0, (int)n);
        return Encoding.Unicode.GetString(text.ToArray());
    }

    static int IntSize(Type t)
    {
        // Only long, int and short columns go out as integers, with short widened to four bytes
        // where SQL Server sends two. Every other type, such as dates, decimals or booleans, goes
        // out as nvarchar text, unlike SQL Server's typed columns.
        return t == typeof(long) ? 8 : t == typeof(int) || t == typeof(short) ? 4 : 0;
    }

    static void ColMetadata(BinaryWriter w, NpgsqlDataReader reader)
    {
        w.Write((byte)0x81);
        w.Write((ushort)reader.FieldCount);
        for (int i = 0; i < reader.FieldCount; i++)
        {
            w.Write(0);
            w.Write((ushort)1); // nullable
            int size = IntSize(reader.GetFieldType(i));
            if (size > 0)
                w.Write(new byte[] { 0x26, (byte)size });
            else
            {
                w.Write((byte)0xE7);
                w.Write((ushort)8000);
                w.Write(Collation);
            }
            BVarChar(w, reader.GetName(i));
        }
    }

    static void Row(BinaryWriter w, NpgsqlDataReader reader)
    {
        w.Write((byte)0xD1);
        for (int i = 0; i < reader.FieldCount; i++)
        {
            int size = IntSize(reader.GetFieldType(i));
            bool isNull = reader.IsDBNull(i);
            if (size > 0)
            {
                w.Write((byte)(isNull ? 0 : size));
                if (!isNull && size == 4)
                    w.Write(Convert.ToInt32(reader.GetValue(i)));
                else if (!isNull)
                    w.Write(reader.GetInt64(i));
            }
            else if (isNull)
                w.Write((ushort)0xFFFF);
            else
            {
                byte[] text = Encoding.Unicode.GetBytes(Convert.ToString(reader.GetValue(i), CultureInfo.InvariantCulture));
                // Text longer than 8000 bytes is cut off here, whereas SQL Server sends such
                // values whole.
                w.Write((ushort)Math.Min(text.Length, 8000));
                w.Write(text, 0, Math.Min(text.Length, 8000));
            }
        }
    }

    static void Token(BinaryWriter w, byte token, Action<BinaryWriter> body)
    {
        var o = new MemoryStream();
        body(new BinaryWriter(o));
        w.Write(token);
        w.Write((ushort)o.Length);
        w.Write(o.ToArray());
    }

    static void BVarChar(BinaryWriter w, string s)
    {
        w.Write((byte)s.Length);
        w.Write(Encoding.Unicode.GetBytes(s));
    }

    static void Done(BinaryWriter w, byte token, ushort status, long count)
    {
        w.Write(token);
        w.Write(status);
        w.Write((ushort)0xC1);
        w.Write(count);
    }
}
