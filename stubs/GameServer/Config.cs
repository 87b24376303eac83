// Stand-in for the game server's copy of the config data: the shipped config rows (ConfigDB.sql, then Config/*.sql by
// name) read once into an in-memory database, which every area's answers read their costs and rewards from.
using System;
using System.Collections.Generic;
using System.IO;
using Microsoft.Data.Sqlite;

namespace GameServer
{
    /// <summary>The shipped config rows (ConfigDB.sql, then Config/*.sql by name), read once into memory.</summary>
    public static class Config
    {
        static SqliteConnection s_Db;

        static SqliteConnection Db()
        {
            if (s_Db != null)
                return s_Db;
            // The tree holding the program (or, for a program built elsewhere, the current folder).
            DirectoryInfo root = null;
            foreach (string start in new[] { AppContext.BaseDirectory, Directory.GetCurrentDirectory() })
            {
                for (root = new DirectoryInfo(start); root != null && !File.Exists(Path.Combine(root.FullName, "Game.sln")); root = root.Parent)
                {
                }
                if (root != null)
                    break;
            }
            string dir = Path.Combine(root.FullName, "003_DragonBone", "StreamingAssets", "Database");
            SqliteConnection db = new SqliteConnection("Data Source=:memory:");
            db.Open();
            List<string> files = new List<string>(Directory.GetFiles(Path.Combine(dir, "Config"), "*.sql"));
            files.Sort(StringComparer.Ordinal);
            files.Insert(0, Path.Combine(dir, "ConfigDB.sql"));
            foreach (string file in files)
            {
                using (SqliteCommand command = db.CreateCommand())
                {
                    command.CommandText = File.ReadAllText(file);
                    command.ExecuteNonQuery();
                }
            }
            s_Db = db;
            return db;
        }

        /// <summary>Every row of a table, in order.</summary>
        public static List<Dictionary<string, object>> Table(string table)
        {
            List<Dictionary<string, object>> rows = new List<Dictionary<string, object>>();
            lock (typeof(Config))
            {
                using (SqliteCommand command = Db().CreateCommand())
                {
                    command.CommandText = "SELECT * FROM \"" + table + "\" ORDER BY rowid";
                    using (SqliteDataReader reader = command.ExecuteReader())
                    {
                        while (reader.Read())
                        {
                            Dictionary<string, object> row = new Dictionary<string, object>();
                            for (int i = 0; i < reader.FieldCount; i++)
                                row[reader.GetName(i)] = reader.GetValue(i);
                            rows.Add(row);
                        }
                    }
                }
            }
            return rows;
        }

        /// <summary>The rows of <paramref name="sql"/> (taking <paramref name="args"/> as $0, $1, ...), each as its columns.</summary>
        public static List<object[]> Rows(string sql, params object[] args)
        {
            lock (typeof(Config))
            {
                SqliteCommand command = Db().CreateCommand();
                command.CommandText = sql;
                for (int i = 0; i < args.Length; i++)
                    command.Parameters.AddWithValue("$" + i, args[i]);
                List<object[]> rows = new List<object[]>();
                using (SqliteDataReader reader = command.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        object[] row = new object[reader.FieldCount];
                        reader.GetValues(row);
                        rows.Add(row);
                    }
                }
                return rows;
            }
        }

        public static int Int(string sql, params object[] args)
        {
            List<object[]> rows = Rows(sql, args);
            return rows.Count == 0 || rows[0][0] is DBNull ? 0 : Convert.ToInt32(rows[0][0]);
        }

        public static Dictionary<string, object> Row(string table, int id)
        {
            return Find(table, "ID", id);
        }

        public static Dictionary<string, object> Setting1(string key)
        {
            return Find("Setting1", "Key", key);
        }

        /// <summary>The first row of a table whose columns hold the values given (column, value, column, value...).</summary>
        public static Dictionary<string, object> Find(string table, params object[] where)
        {
            lock (typeof(Config))
            {
                using (SqliteCommand command = Db().CreateCommand())
                {
                    List<string> terms = new List<string>();
                    for (int i = 0; i < where.Length; i += 2)
                    {
                        terms.Add("\"" + where[i] + "\" = $v" + i);
                        command.Parameters.AddWithValue("$v" + i, where[i + 1]);
                    }
                    command.CommandText = "SELECT * FROM \"" + table + "\" WHERE " + string.Join(" AND ", terms) + " ORDER BY rowid LIMIT 1";
                    using (SqliteDataReader reader = command.ExecuteReader())
                    {
                        if (!reader.Read())
                            return null;
                        Dictionary<string, object> row = new Dictionary<string, object>();
                        for (int i = 0; i < reader.FieldCount; i++)
                            row[reader.GetName(i)] = reader.GetValue(i);
                        return row;
                    }
                }
            }
        }

        public static int Int(Dictionary<string, object> row, string column)
        {
            object v;
            if (row == null || !row.TryGetValue(column, out v) || v is DBNull)
                return 0;
            return Convert.ToInt32(v);
        }
    }
}
