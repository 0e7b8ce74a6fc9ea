// Part of the stand-in for SQL Server (see Program.cs): the SQLite side. Each database is one
// SQLite file; the T-SQL forms that WindApi's calls send are rewritten for SQLite here.
using System.Globalization;
using System.Text.RegularExpressions;
using Microsoft.Data.Sqlite;
using SQLitePCL;

/// <summary>
/// A session's current database: its SQLite connection, opened without pooling so that temp tables
/// and transactions end with the session.
/// </summary>
class Store
{
    public readonly string Folder;
    public string Name { get; private set; }
    SqliteConnection connection;

    public Store(string folder)
    {
        Folder = folder;
        Directory.CreateDirectory(folder);
    }

    string PathOf(string database) => Path.Combine(Folder, database.ToLowerInvariant() + ".db");

    public void Use(string database)
    {
        if (!File.Exists(PathOf(database)))
        {
            throw new InvalidOperationException($"Cannot open database \"{database}\" requested by the login.");
        }
        Close();
        connection = new SqliteConnection($"Data Source={PathOf(database)};Pooling=False");
        connection.Open();
        // EF6 asks for the engine edition when a context starts: 3 is an on-premises server.
        connection.CreateFunction("serverproperty", (string property) => property == "EngineEdition" ? (object)3L : null);
        Name = database;
    }

    public void Close()
    {
        connection?.Dispose();
        connection = null;
    }

    /// <summary>
    /// Runs a schema script: batches split by GO, each a CREATE DATABASE, a USE or statements.
    /// </summary>
    public void RunScript(string script)
    {
        foreach (var batch in Regex.Split(script, @"^\s*GO\s*$", RegexOptions.Multiline | RegexOptions.IgnoreCase))
        {
            var create = Regex.Match(batch, @"^\s*CREATE\s+DATABASE\s+\[?(\w+)\]?", RegexOptions.Multiline | RegexOptions.IgnoreCase);
            var use = Regex.Match(batch, @"^\s*USE\s+\[?(\w+)\]?", RegexOptions.Multiline | RegexOptions.IgnoreCase);
            if (create.Success)
            {
                File.WriteAllBytes(PathOf(create.Groups[1].Value), Array.Empty<byte>());
            }
            else if (use.Success)
            {
                Use(use.Groups[1].Value);
            }
            else if (batch.Trim().Length > 0)
            {
                Run(batch, null, null);
            }
        }
        Close();
    }

    /// <summary>
    /// Runs a T-SQL batch statement by statement. onResult gets each statement's columns and rows,
    /// or, for a statement without a result set, null and the number of rows it changed.
    /// </summary>
    public void Run(string sql, IDictionary<string, object> parameters, Action<List<Column>, List<object[]>, long> onResult)
    {
        var db = connection.Handle;
        string rest = Translate(sql);
        while (rest.Trim().Length > 0)
        {
            Check(raw.sqlite3_prepare_v2(db, rest, out sqlite3_stmt statement, out rest));
            using (statement)
            {
                if (statement.IsInvalid)
                {
                    break;
                }
                for (int i = 1; i <= raw.sqlite3_bind_parameter_count(statement); i++)
                {
                    string name = raw.sqlite3_bind_parameter_name(statement, i).utf8_to_string();
                    if (parameters == null || !parameters.TryGetValue(name, out object value))
                    {
                        throw new InvalidOperationException($"Must declare the scalar variable \"{name}\".");
                    }
                    Bind(statement, i, value);
                }
                int count = raw.sqlite3_column_count(statement);
                long before = raw.sqlite3_total_changes(db);
                var rows = new List<object[]>();
                int rc;
                while ((rc = raw.sqlite3_step(statement)) == raw.SQLITE_ROW)
                {
                    var row = new object[count];
                    for (int i = 0; i < count; i++)
                    {
                        row[i] = ValueOf(statement, i);
                    }
                    rows.Add(row);
                }
                Check(rc == raw.SQLITE_DONE ? raw.SQLITE_OK : rc);
                if (count == 0)
                {
                    onResult?.Invoke(null, null, raw.sqlite3_total_changes(db) - before);
                }
                else
                {
                    onResult?.Invoke(Enumerable.Range(0, count).Select(i => Column.Describe(raw.sqlite3_column_name(statement, i).utf8_to_string(),
                        raw.sqlite3_column_decltype(statement, i).utf8_to_string(), rows.Select(row => row[i]))).ToList(), rows, 0);
                }
            }
        }
    }

    void Check(int rc)
    {
        if (rc != raw.SQLITE_OK)
        {
            throw new InvalidOperationException(raw.sqlite3_errmsg(connection.Handle).utf8_to_string());
        }
    }

    static void Bind(sqlite3_stmt statement, int i, object value)
    {
        switch (value)
        {
            case null: raw.sqlite3_bind_null(statement, i); break;
            case long l: raw.sqlite3_bind_int64(statement, i, l); break;
            case bool b: raw.sqlite3_bind_int64(statement, i, b ? 1 : 0); break;
            case double d: raw.sqlite3_bind_double(statement, i, d); break;
            case byte[] bytes: raw.sqlite3_bind_blob(statement, i, bytes); break;
            // Times are stored as text that sorts as it compares: 2019-11-01 00:00:00.5
            case DateTime t: raw.sqlite3_bind_text(statement, i, t.ToString("yyyy-MM-dd HH:mm:ss.FFFFFFF", CultureInfo.InvariantCulture).TrimEnd('.')); break;
            default: raw.sqlite3_bind_text(statement, i, value.ToString()); break;
        }
    }

    static object ValueOf(sqlite3_stmt statement, int i) => raw.sqlite3_column_type(statement, i) switch
    {
        raw.SQLITE_INTEGER => raw.sqlite3_column_int64(statement, i),
        raw.SQLITE_FLOAT => raw.sqlite3_column_double(statement, i),
        raw.SQLITE_TEXT => raw.sqlite3_column_text(statement, i).utf8_to_string(),
        raw.SQLITE_BLOB => raw.sqlite3_column_blob(statement, i).ToArray(),
        _ => null,
    };

    /// <summary>
    /// Rewrites the T-SQL forms that reach the stand-in into SQLite's.
    /// </summary>
    public static string Translate(string sql)
    {
        const RegexOptions ignoreCase = RegexOptions.IgnoreCase;
        // [Db].[dbo].[t] and [dbo].[t] name a table of the current database.
        sql = Regex.Replace(sql, @"(\[\w+\]\.)?\[dbo\]\.", "", ignoreCase);
        sql = Regex.Replace(sql, @"(?<![\w'])N'", "'");
        sql = Regex.Replace(sql, @"\bINSERT\s+(?!INTO\b)", "INSERT INTO ", ignoreCase);
        // EF's insert batch: INSERT … VALUES (…), then on the next line the SELECT of the new key.
        sql = Regex.Replace(sql, @"\)(\s*\n)(?=SELECT\b)", ");$1", ignoreCase);
        sql = Regex.Replace(sql, @"@@ROWCOUNT", "changes()", ignoreCase);
        sql = Regex.Replace(sql, @"\bscope_identity\(\)", "last_insert_rowid()", ignoreCase);
        sql = Regex.Replace(sql, @"\bSELECT\s+([^;]*?)\s*\bINTO\s*(\[#\w+\])\s*FROM\b", "CREATE TEMP TABLE $2 AS SELECT $1 FROM", ignoreCase);
        // Schema scripts: an identity key becomes SQLite's rowid; (max) lengths have no number.
        sql = Regex.Replace(sql, @"\bint\s+IDENTITY\s*\(\s*\d+\s*,\s*\d+\s*\)", "INTEGER", ignoreCase);
        sql = Regex.Replace(sql, @"\(\s*max\s*\)", "", ignoreCase);
        return MoveTopToLimit(sql);
    }

    /// <summary>
    /// SELECT TOP (n) … becomes SELECT … LIMIT n, the LIMIT at the end of that SELECT: before the
    /// parenthesis that closes its subquery, or at the end of the statement.
    /// </summary>
    static string MoveTopToLimit(string sql)
    {
        var top = new Regex(@"\bSELECT\s+TOP\s*\(([^()]*)\)", RegexOptions.IgnoreCase);
        for (var m = top.Match(sql); m.Success; m = top.Match(sql))
        {
            int end = m.Index + m.Length, depth = 0;
            for (; end < sql.Length; end++)
            {
                char c = sql[end];
                if (c == '\'')
                {
                    int close = sql.IndexOf('\'', end + 1);
                    end = close < 0 ? sql.Length - 1 : close;
                }
                else if (c == '(')
                {
                    depth++;
                }
                else if ((c == ')' && depth-- == 0) || (c == ';' && depth == 0))
                {
                    break;
                }
            }
            sql = sql.Substring(0, m.Index) + "SELECT" + sql.Substring(m.Index + m.Length, end - m.Index - m.Length)
                + " LIMIT " + m.Groups[1].Value + sql.Substring(end);
        }
        return sql;
    }
}
