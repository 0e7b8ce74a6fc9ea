// Part of the stand-in for SQL Server (see Program.cs): reading and writing TDS data types.
using System.Globalization;
using System.Text;
using System.Text.RegularExpressions;

/// <summary>
/// Maps a column's declared SQL Server type, or else its values, to a TDS column type and writes
/// row values in that form, and reads the TDS parameter values a client sends back.
/// </summary>
enum Kind { Int, Bit, Float, DateTime, DateTime2, Date, Text, Binary }

/// <summary>
/// A result column as TDS describes it: from the SQL Server type that its table declares, or, for
/// an expression, from its values.
/// </summary>
class Column
{
    public string Name;
    public Kind Kind;

    /// <summary>
    /// Size in bytes; 0xFFFF for a (max) type, sent in PLP chunks.
    /// </summary>
    public int Size;

    public byte Type => Kind switch
    {
        Kind.Int => 0x26,
        Kind.Bit => 0x68,
        Kind.Float => 0x6D,
        Kind.DateTime => 0x6F,
        Kind.DateTime2 => 0x2A,
        Kind.Date => 0x28,
        Kind.Text => 0xE7,
        _ => 0xA5,
    };

    public static Column Describe(string name, string declared, IEnumerable<object> values)
    {
        var m = Regex.Match(declared ?? "", @"^\s*(\w+)\s*(?:\(\s*(\d+))?");
        int? length = m.Groups[2].Success ? int.Parse(m.Groups[2].Value) : null;
        // Unlike SQL Server, char, varchar and text columns all go out as nvarchar, and text,
        // ntext and image go out as (max) types rather than their legacy tokens. Smalldatetime
        // goes out as 8-byte datetime rather than its 4-byte form. Other declared types, such as
        // decimal, are not mapped and are guessed from the values instead.
        var (kind, size) = m.Groups[1].Value.ToLowerInvariant() switch
        {
            "tinyint" => (Kind.Int, 1),
            "smallint" => (Kind.Int, 2),
            "int" or "integer" => (Kind.Int, 4),
            "bigint" => (Kind.Int, 8),
            "bit" => (Kind.Bit, 1),
            "real" => (Kind.Float, 4),
            "float" => (Kind.Float, 8),
            "datetime" or "smalldatetime" => (Kind.DateTime, 8),
            "datetime2" => (Kind.DateTime2, 8),
            "date" => (Kind.Date, 3),
            "char" or "varchar" or "nchar" or "nvarchar" or "text" or "ntext" => (Kind.Text, length <= 4000 ? length.Value * 2 : 0xFFFF),
            "binary" or "varbinary" or "image" => (Kind.Binary, length <= 8000 ? length.Value : 0xFFFF),
            _ => FromValues(values.Where(v => v != null).ToList()),
        };
        return new Column { Name = name, Kind = kind, Size = size };
    }

    static (Kind, int) FromValues(List<object> values)
    {
        if (values.Count > 0 && values.All(v => v is long))
        {
            return (Kind.Int, values.All(v => (long)v == (int)(long)v) ? 4 : 8);
        }
        if (values.Count > 0 && values.All(v => v is long || v is double))
        {
            return (Kind.Float, 8);
        }
        return values.Count > 0 && values.All(v => v is byte[]) ? (Kind.Binary, 0xFFFF) : (Kind.Text, 0xFFFF);
    }

    /// <summary>
    /// One value of a ROW token.
    /// </summary>
    public void Write(TdsWriter w, object value)
    {
        if (Kind == Kind.Text || Kind == Kind.Binary)
        {
            byte[] bytes = value == null ? null : Kind == Kind.Text
                ? Encoding.Unicode.GetBytes(Convert.ToString(value, CultureInfo.InvariantCulture))
                : value as byte[] ?? Encoding.UTF8.GetBytes(value.ToString());
            if (Size != 0xFFFF)
            {
                w.U16(bytes == null ? 0xFFFF : bytes.Length).Bytes(bytes ?? Array.Empty<byte>());
            }
            else if (bytes == null)
            {
                w.U64(-1);
            }
            else
            {
                w.U64(bytes.Length);
                if (bytes.Length > 0)
                {
                    w.U32(bytes.Length).Bytes(bytes);
                }
                w.U32(0);
            }
            return;
        }
        if (value == null)
        {
            w.U8(0);
            return;
        }
        switch (Kind)
        {
            case Kind.Int:
                long number = Convert.ToInt64(value, CultureInfo.InvariantCulture);
                w.U8(Size);
                for (int i = 0; i < Size; i++)
                {
                    w.U8((int)(number >> (8 * i)));
                }
                break;
            case Kind.Bit:
                w.U8(1).U8(Convert.ToInt64(value, CultureInfo.InvariantCulture) != 0 ? 1 : 0);
                break;
            case Kind.Float:
                double d = Convert.ToDouble(value, CultureInfo.InvariantCulture);
                w.U8(Size).Bytes(Size == 4 ? BitConverter.GetBytes((float)d) : BitConverter.GetBytes(d));
                break;
            default:
                var t = value is string s ? DateTime.Parse(s, CultureInfo.InvariantCulture) : Convert.ToDateTime(value, CultureInfo.InvariantCulture);
                long days = t.Date.Ticks / TimeSpan.TicksPerDay;
                if (Kind == Kind.DateTime)
                {
                    // Days since 1900-01-01, and three-hundredths of a second since midnight.
                    w.U8(8).U32(days - 693595).U32((long)Math.Round(t.TimeOfDay.Ticks * 300.0 / TimeSpan.TicksPerSecond));
                    break;
                }
                w.U8(Kind == Kind.Date ? 3 : 8);
                if (Kind == Kind.DateTime2)
                {
                    w.U32(t.TimeOfDay.Ticks).U8((int)(t.TimeOfDay.Ticks >> 32));
                }
                w.U16((int)days).U8((int)(days >> 16));
                break;
        }
    }
}

class TdsWriter
{
    readonly MemoryStream buffer = new MemoryStream();

    public TdsWriter U8(int v)
    {
        buffer.WriteByte((byte)v);
        return this;
    }

    public TdsWriter U16(int v) => U8(v).U8(v >> 8);
    public TdsWriter U16BE(int v) => U8(v >> 8).U8(v);
    public TdsWriter U32(long v) => U16((int)v).U16((int)(v >> 16));
    public TdsWriter U64(long v) => U32(v).U32(v >> 32);
    public TdsWriter BVarChar(string s) => U8(s.Length).Bytes(Encoding.Unicode.GetBytes(s));
    public TdsWriter UsVarChar(string s) => U16(s.Length).Bytes(Encoding.Unicode.GetBytes(s));

    public TdsWriter Bytes(byte[] bytes)
    {
        buffer.Write(bytes);
        return this;
    }

    public byte[] ToArray() => buffer.ToArray();
}

class TdsReader
{
    readonly byte[] data;
    int position;

    public TdsReader(byte[] data, int position)
    {
        this.data = data;
        this.position = position;
    }

    public bool End => position >= data.Length;
    public byte Peek() => data[position];
    public byte U8() => data[position++];

    public int U16()
    {
        position += 2;
        return BitConverter.ToUInt16(data, position - 2);
    }

    public byte[] Bytes(long n)
    {
        var bytes = data.AsSpan(position, (int)n).ToArray();
        position += (int)n;
        return bytes;
    }

    public string Unicode(int chars) => Encoding.Unicode.GetString(Bytes(chars * 2));

    /// <summary>
    /// A parameter's TYPE_INFO and value, in the nullable forms that SqlClient sends.
    /// </summary>
    public object Value()
    {
        byte type = U8();
        // Only these parameter types are read here. Others that SQL Server accepts, such as
        // decimal or uniqueidentifier, throw NotSupportedException.
        switch (type)
        {
            case 0x26: case 0x68: case 0x6D: case 0x6F:
                U8();
                var b = Bytes(U8());
                if (b.Length == 0)
                {
                    return null;
                }
                return type switch
                {
                    0x26 => (object)(b.Length switch { 1 => b[0], 2 => BitConverter.ToInt16(b), 4 => BitConverter.ToInt32(b), _ => BitConverter.ToInt64(b) }),
                    0x68 => (object)(b[0] != 0),
                    0x6D => (object)(b.Length == 4 ? BitConverter.ToSingle(b) : BitConverter.ToDouble(b)),
                    _ => (object)(b.Length == 8
                        ? new DateTime(1900, 1, 1).AddDays(BitConverter.ToInt32(b)).AddTicks((long)Math.Round(BitConverter.ToUInt32(b, 4) * (TimeSpan.TicksPerSecond / 300.0)))
                        : new DateTime(1900, 1, 1).AddDays(BitConverter.ToUInt16(b)).AddMinutes(BitConverter.ToUInt16(b, 2))),
                };
            case 0x2A:
                int scale = U8();
                b = Bytes(U8());
                if (b.Length == 0)
                {
                    return null;
                }
                long time = 0;
                for (int i = b.Length - 4; i >= 0; i--)
                {
                    time = time << 8 | b[i];
                }
                return DateOf(b, b.Length - 3).AddTicks(time * (long)Math.Pow(10, 7 - scale));
            case 0x28:
                b = Bytes(U8());
                return b.Length == 0 ? null : DateOf(b, 0);
            case 0xE7: case 0xEF: case 0xA7: case 0xAF: case 0xA5: case 0xAD:
                bool binary = type == 0xA5 || type == 0xAD;
                int max = U16();
                if (!binary)
                {
                    // The collation is skipped, so single-byte text is always decoded as Latin1,
                    // whereas SQL Server uses the code page of the collation sent.
                    Bytes(5);
                }
                b = max == 0xFFFF ? Plp() : Short();
                if (b == null || binary)
                {
                    return b;
                }
                return type == 0xE7 || type == 0xEF ? Encoding.Unicode.GetString(b) : Encoding.Latin1.GetString(b);
            default:
                throw new NotSupportedException($"parameter type 0x{type:X2}");
        }
    }

    static DateTime DateOf(byte[] b, int at) => new DateTime((b[at] | b[at + 1] << 8 | b[at + 2] << 16) * TimeSpan.TicksPerDay);

    byte[] Short()
    {
        int n = U16();
        return n == 0xFFFF ? null : Bytes(n);
    }

    byte[] Plp()
    {
        if (BitConverter.ToUInt64(Bytes(8)) == ulong.MaxValue)
        {
            return null;
        }
        var all = new MemoryStream();
        for (uint n; (n = BitConverter.ToUInt32(Bytes(4))) != 0;)
        {
            all.Write(Bytes(n));
        }
        return all.ToArray();
    }
}
