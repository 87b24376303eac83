// Stand-in for the Unity SQLite kit (SQLiteDB, SQLiteQuery, Community.CsharpSqlite streams): a database opened from a stream, run by Microsoft.Data.Sqlite.
using System;
using System.IO;
using Microsoft.Data.Sqlite;

/// <summary>
/// OpenStream copies the stream's bytes to a temporary file and opens it; after each query that
/// wrote, the file's bytes go back into the stream, which Sqlite3.sqlite3_stream_find(name) returns.
/// </summary>
public class SQLiteDB
{
    internal SqliteConnection connection;
    string path;
    Community.CsharpSqlite.Sqlite3.sqlite3_stream stream;

    public void OpenStream(string name, Stream stream)
    {
        path = Path.Combine(Path.GetTempPath(), "sqlitedb-" + Guid.NewGuid().ToString("N") + ".db");
        using (FileStream fs = File.Create(path))
        {
            stream.Seek(0, SeekOrigin.Begin);
            stream.CopyTo(fs);
        }
        connection = new SqliteConnection("Data Source=" + path + ";Pooling=False");
        connection.Open();
        this.stream = Community.CsharpSqlite.Sqlite3.Register(name, stream);
    }

    internal void WriteBack()
    {
        byte[] bytes = File.ReadAllBytes(path);
        stream.pIO.SetLength(0);
        stream.pIO.Write(bytes, 0, bytes.Length);
    }

    public void Close()
    {
        if (connection == null) return;
        connection.Close();
        connection.Dispose();
        connection = null;
        Community.CsharpSqlite.Sqlite3.Unregister(stream);
        File.Delete(path);
    }
}

/// <summary>The first Step runs the statement; each Step moves to the next row and says whether there is one.</summary>
public class SQLiteQuery
{
    readonly SQLiteDB db;
    readonly SqliteCommand command;
    SqliteDataReader reader;

    public SQLiteQuery(SQLiteDB db, string query)
    {
        this.db = db;
        command = db.connection.CreateCommand();
        command.CommandText = query;
    }

    public bool Step()
    {
        if (reader == null)
        {
            reader = command.ExecuteReader();
        }
        return reader.Read();
    }

    public int GetFieldCount()
    {
        return reader.FieldCount;
    }

    public string GetFieldName(int i)
    {
        return reader.GetName(i);
    }

    /// <summary>The column's text; null for NULL.</summary>
    public string GetString(string field)
    {
        int i = reader.GetOrdinal(field);
        return reader.IsDBNull(i) ? null : reader.GetString(i);
    }

    /// <summary>After a statement that wrote, the database's bytes go back into its stream.</summary>
    public void Release()
    {
        bool wrote = reader != null && reader.RecordsAffected >= 0;
        if (reader != null) reader.Dispose();
        command.Dispose();
        if (wrote) db.WriteBack();
    }
}

namespace Community.CsharpSqlite
{
    public static class Sqlite3
    {
        public class sqlite3_stream
        {
            public string zName;
            public Stream pIO;
        }

        static readonly System.Collections.Generic.List<sqlite3_stream> streams = new System.Collections.Generic.List<sqlite3_stream>();

        /// <summary>The stream of the database opened under this name, or null.</summary>
        public static sqlite3_stream sqlite3_stream_find(string name)
        {
            return streams.Find(s => s.zName == name);
        }

        internal static sqlite3_stream Register(string name, Stream stream)
        {
            sqlite3_stream s = new sqlite3_stream { zName = name, pIO = stream };
            streams.Add(s);
            return s;
        }

        internal static void Unregister(sqlite3_stream s)
        {
            streams.Remove(s);
        }
    }
}
