// Stand-in for SQL Server, so that WindApi runs on a machine that has none. It is not SQL Server:
// it speaks the part of TDS 7.4 that WindApi's SqlClient and Entity Framework 6 calls use, on port
// 1433, and hands each statement, after rewriting the few T-SQL forms that those calls send
// (Store.cs), to SQLite through Microsoft.Data.Sqlite: one file per database in the data
// folder. Logins take any user and password; the login's database picks the file.
//
// Usage: dotnet run --project stubs/SqlServer -- <data folder> [schema script]
// A schema script (T-SQL batches split by GO, with CREATE DATABASE and USE) makes the databases of
// a data folder that has none yet.
using System.Net;
using System.Net.Sockets;
using System.Text;

if (args.Length < 1)
{
    Console.Error.WriteLine("usage: SqlServer <data folder> [schema script]");
    return 1;
}
var store = new Store(Path.GetFullPath(args[0]));
if (args.Length > 1 && !Directory.EnumerateFiles(store.Folder).Any())
{
    store.RunScript(File.ReadAllText(args[1]));
}
var listener = new TcpListener(IPAddress.IPv6Any, 1433);
listener.Server.DualMode = true;
listener.Start();
Console.WriteLine("SQL Server stand-in: port 1433, data in " + store.Folder);
while (true)
{
    var client = listener.AcceptTcpClient();
    new Thread(() => new Session(client, store.Folder).Run()) { IsBackground = true }.Start();
}

/// <summary>
/// One client connection: reads TDS messages, answers them with token streams.
/// </summary>
class Session
{
    const byte Prelogin = 0x12, Login7 = 0x10, SqlBatch = 0x01, Rpc = 0x03, TransactionManager = 0x0E, Attention = 0x06;
    static readonly byte[] Collation = { 0x09, 0x04, 0xD0, 0x00, 0x34 };
    readonly TcpClient client;
    readonly NetworkStream stream;
    readonly Store store;

    public Session(TcpClient client, string folder)
    {
        this.client = client;
        stream = client.GetStream();
        store = new Store(folder);
    }

    public void Run()
    {
        try
        {
            while (ReadMessage(out byte type, out byte status, out byte[] data))
            {
                // Status 0x08 or 0x10: a pooled connection is reused; its session starts afresh.
                if ((status & 0x18) != 0 && store.Name != null)
                {
                    store.Use(store.Name);
                }
                var w = new TdsWriter();
                switch (type)
                {
                    case Prelogin: PreloginAnswer(w); break;
                    case Login7: Login(data, w); break;
                    case SqlBatch: Batch(Encoding.Unicode.GetString(data, HeadersLength(data), data.Length - HeadersLength(data)), null, w); break;
                    case Rpc: Procedure(new TdsReader(data, HeadersLength(data)), w); break;
                    case TransactionManager: Transaction(new TdsReader(data, HeadersLength(data)), w); break;
                    // An attention gets its acknowledgement at once and cancels nothing, because
                    // each batch has already finished before the next message is read, whereas SQL
                    // Server stops the running request.
                    case Attention: Done(w, 0xFD, 0x20, 0, 0); break;
                    default: throw new InvalidDataException($"TDS message type 0x{type:X2}");
                }
                Send(0x04, w.ToArray());
            }
        }
        catch (Exception e)
        {
            Console.Error.WriteLine("connection closed: " + e.Message);
        }
        finally
        {
            store.Close();
            client.Dispose();
        }
    }

    static int HeadersLength(byte[] data) => BitConverter.ToInt32(data, 0);

    bool ReadMessage(out byte type, out byte status, out byte[] data)
    {
        var body = new MemoryStream();
        type = status = 0;
        var header = new byte[8];
        for (bool first = true; ; first = false)
        {
            if (!ReadExactly(header))
            {
                data = null;
                return false;
            }
            if (first)
            {
                type = header[0];
                status = header[1];
            }
            var chunk = new byte[(header[2] << 8 | header[3]) - 8];
            if (!ReadExactly(chunk))
            {
                throw new InvalidDataException("truncated packet");
            }
            body.Write(chunk);
            if ((header[1] & 0x01) != 0)
            {
                data = body.ToArray();
                return true;
            }
        }
    }

    bool ReadExactly(byte[] buffer)
    {
        for (int read = 0; read < buffer.Length;)
        {
            int n = stream.Read(buffer, read, buffer.Length - read);
            if (n == 0)
            {
                return false;
            }
            read += n;
        }
        return true;
    }

    void Send(byte type, byte[] payload)
    {
        const int max = 4096 - 8;
        byte id = 1;
        for (int offset = 0; ; offset += max, id++)
        {
            int n = Math.Min(max, payload.Length - offset);
            bool last = offset + n >= payload.Length;
            var packet = new byte[n + 8];
            packet[0] = type;
            packet[1] = (byte)(last ? 0x01 : 0x00);
            packet[2] = (byte)((n + 8) >> 8);
            packet[3] = (byte)(n + 8);
            packet[6] = id;
            Array.Copy(payload, offset, packet, 8, n);
            stream.Write(packet);
            if (last)
            {
                return;
            }
        }
    }

    /// <summary>
    /// PRELOGIN answer: version 15.0, no encryption, no MARS.
    /// </summary>
    static void PreloginAnswer(TdsWriter w)
    {
        byte[][] options = { new byte[] { 15, 0, 0x07, 0xD0, 0, 0 }, new byte[] { 0x02 }, new byte[] { 0 }, new byte[] { 0 } };
        byte[] tokens = { 0x00, 0x01, 0x02, 0x04 };
        int offset = options.Length * 5 + 1;
        for (int i = 0; i < options.Length; i++)
        {
            w.U8(tokens[i]).U16BE(offset).U16BE(options[i].Length);
            offset += options[i].Length;
        }
        w.U8(0xFF);
        foreach (var option in options)
        {
            w.Bytes(option);
        }
    }

    void Login(byte[] data, TdsWriter w)
    {
        string database = Encoding.Unicode.GetString(data, BitConverter.ToUInt16(data, 68), BitConverter.ToUInt16(data, 70) * 2);
        try
        {
            store.Use(database);
        }
        catch (Exception e)
        {
            Error(w, 4060, e.Message);
            Done(w, 0xFD, 0x02, 0, 0);
            return;
        }
        EnvChange(w, 1, Encoding.Unicode.GetBytes(database), Encoding.Unicode.GetBytes("master"), true);
        EnvChange(w, 7, Collation, Array.Empty<byte>(), false);
        var ack = new TdsWriter().U8(0x01).Bytes(new byte[] { 0x74, 0x00, 0x00, 0x04 }).BVarChar("SQLite stand-in").Bytes(new byte[] { 15, 0, 0x07, 0xD0 }).ToArray();
        w.U8(0xAD).U16(ack.Length).Bytes(ack);
        Done(w, 0xFD, 0, 0, 0);
    }

    /// <summary>
    /// RPC: sp_executesql (by id 10 or by name), its statement, declarations and typed parameters.
    /// </summary>
    void Procedure(TdsReader r, TdsWriter w)
    {
        int nameLength = r.U16();
        string name = nameLength == 0xFFFF ? (r.U16() == 10 ? "sp_executesql" : "?") : r.Unicode(nameLength);
        r.U16();
        var values = new List<(string Name, object Value)>();
        try
        {
            while (!r.End && r.Peek() != 0x80 && r.Peek() != 0xFF)
            {
                string parameter = r.Unicode(r.U8());
                // The status byte is read and dropped, so output parameters never come back in
                // RETURNVALUE tokens as SQL Server would send them.
                r.U8();
                values.Add((parameter, r.Value()));
            }
            // Any procedure but sp_executesql ends in error 50000, where SQL Server would run a
            // procedure it knows.
            if (name != "sp_executesql")
            {
                throw new NotSupportedException("stored procedure " + name);
            }
        }
        catch (Exception e)
        {
            Error(w, 50000, e.Message);
            w.U8(0x79).U32(0);
            Done(w, 0xFE, 0x02, 0, 0);
            return;
        }
        var parameters = values.Skip(2).ToDictionary(v => v.Name, v => v.Value);
        Batch((string)values[0].Value, parameters, w);
    }

    /// <summary>
    /// Runs a batch and writes each statement's result: a result set with its DONE, or a row count;
    /// an RPC's tokens end with RETURNSTATUS and DONEPROC.
    /// </summary>
    void Batch(string sql, Dictionary<string, object> parameters, TdsWriter w)
    {
        bool rpc = parameters != null;
        byte done = rpc ? (byte)0xFF : (byte)0xFD;
        Console.WriteLine($"[{store.Name}] {sql.Trim()}");
        var body = new TdsWriter();
        int status = 0;
        long changes = -1;
        try
        {
            store.Run(sql, parameters, (columns, rows, changed) =>
            {
                if (columns == null)
                {
                    // Counts of statements without a result set are summed into the one closing
                    // DONE, whereas SQL Server sends a DONE for each statement.
                    changes = Math.Max(changes, 0) + changed;
                    return;
                }
                ResultSet(body, columns, rows);
                Done(body, done, 0x11, 0xC1, rows.Count);
            });
        }
        catch (Exception e)
        {
            // A failure drops the results of earlier statements of the batch, which have already
            // run; SQL Server would send those results before the error.
            body = new TdsWriter();
            Error(body, 50000, e.Message);
            status = 0x02;
        }
        w.Bytes(body.ToArray());
        if (rpc)
        {
            if (changes >= 0)
            {
                Done(w, done, 0x11, 0, changes);
            }
            w.U8(0x79).U32(0);
            Done(w, 0xFE, status, 0, 0);
        }
        else
        {
            Done(w, 0xFD, status | (changes >= 0 ? 0x10 : 0), 0, Math.Max(changes, 0));
        }
    }

    static void ResultSet(TdsWriter w, List<Column> columns, List<object[]> rows)
    {
        w.U8(0x81).U16(columns.Count);
        foreach (var c in columns)
        {
            w.U32(0).U16(0x0001).U8(c.Type);
            switch (c.Kind)
            {
                case Kind.Int: case Kind.Bit: case Kind.Float: case Kind.DateTime: w.U8(c.Size); break;
                case Kind.DateTime2: w.U8(7); break;
                case Kind.Text: w.U16(c.Size).Bytes(Collation); break;
                case Kind.Binary: w.U16(c.Size); break;
            }
            w.BVarChar(c.Name.Length > 128 ? c.Name.Substring(0, 128) : c.Name);
        }
        foreach (var row in rows)
        {
            w.U8(0xD1);
            for (int i = 0; i < columns.Count; i++)
            {
                columns[i].Write(w, row[i]);
            }
        }
    }

    /// <summary>
    /// Transaction manager requests: begin (5), commit (7), rollback (8).
    /// </summary>
    void Transaction(TdsReader r, TdsWriter w)
    {
        int request = r.U16();
        // Every transaction gets descriptor 1, where SQL Server gives each transaction its own.
        var descriptor = BitConverter.GetBytes(1L);
        try
        {
            switch (request)
            {
                case 5: store.Run("BEGIN", null, null); EnvChange(w, 8, descriptor, Array.Empty<byte>(), false); break;
                case 7: store.Run("COMMIT", null, null); EnvChange(w, 9, Array.Empty<byte>(), descriptor, false); break;
                case 8: store.Run("ROLLBACK", null, null); EnvChange(w, 10, Array.Empty<byte>(), descriptor, false); break;
                // Save requests (9) and the rest fail here, though SQL Server serves save
                // requests.
                default: throw new NotSupportedException("transaction request " + request);
            }
            Done(w, 0xFD, 0, 0, 0);
        }
        catch (Exception e)
        {
            Error(w, 50000, e.Message);
            Done(w, 0xFD, 0x02, 0, 0);
        }
    }

    static void EnvChange(TdsWriter w, byte type, byte[] newValue, byte[] oldValue, bool unicode)
    {
        int divisor = unicode ? 2 : 1;
        w.U8(0xE3).U16(3 + newValue.Length + oldValue.Length).U8(type)
            .U8(newValue.Length / divisor).Bytes(newValue).U8(oldValue.Length / divisor).Bytes(oldValue);
    }

    static void Error(TdsWriter w, int number, string message)
    {
        Console.WriteLine("error: " + message);
        var body = new TdsWriter().U32(number).U8(1).U8(16).UsVarChar(message).BVarChar("").BVarChar("").U32(1).ToArray();
        w.U8(0xAA).U16(body.Length).Bytes(body);
    }

    static void Done(TdsWriter w, byte token, int status, int command, long count)
    {
        w.U8(token).U16(status).U16(command).U64(count);
    }
}
