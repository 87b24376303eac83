// Build step standing in for Unity's editor: makes Database.bytes and UserDB.db, the StreamingAssets files that
// DataBaseMG reads, from the plain SQL beside the code. Each .sql file runs into a new SQLite database; its bytes
// are zlib-compressed with the project's own ZlibCompression and DES-encrypted with its own EnDecryption
// (EncryptKey), the form DataBaseMG opens. The other files of the StreamingAssets folder are copied as they are.
//
//   DbBuild <StreamingAssets folder> <output folder>
//     Database/ConfigDB.sql, then Database/Config/*.sql (rows, by name) -> <output>/Database/Database.bytes
//     Database/UserDB.sql   -> <output>/Database/UserDB.db
//     any other file        -> <output>/<same path>
using System;
using System.IO;
using Microsoft.Data.Sqlite;

static class Program
{
    static int Main(string[] args)
    {
        if (args.Length != 2)
        {
            Console.Error.WriteLine("usage: DbBuild <StreamingAssets folder> <output folder>");
            return 2;
        }
        string source = Path.GetFullPath(args[0]);
        string output = Path.GetFullPath(args[1]);
        foreach (string file in Directory.GetFiles(source, "*", SearchOption.AllDirectories))
        {
            string relative = Path.GetRelativePath(source, file);
            string target = Path.Combine(output, relative);
            Directory.CreateDirectory(Path.GetDirectoryName(target));
            if (relative.StartsWith(Path.Combine("Database", "Config") + Path.DirectorySeparatorChar))
                continue;
            if (relative == Path.Combine("Database", "ConfigDB.sql"))
                WriteDatabase(file, Path.Combine(output, "Database", "Database.bytes"));
            else if (relative == Path.Combine("Database", "UserDB.sql"))
                WriteDatabase(file, Path.Combine(output, "Database", "UserDB.db"));
            else
                File.Copy(file, target, true);
        }
        return 0;
    }

    static void WriteDatabase(string sqlFile, string target)
    {
        string temp = Path.Combine(Path.GetTempPath(), "dbbuild-" + Guid.NewGuid().ToString("N") + ".db");
        try
        {
            using (SqliteConnection connection = new SqliteConnection("Data Source=" + temp + ";Pooling=False"))
            {
                connection.Open();
                using (SqliteCommand command = connection.CreateCommand())
                {
                    command.CommandText = File.ReadAllText(sqlFile);
                    command.ExecuteNonQuery();
                    string rows = Path.Combine(Path.GetDirectoryName(sqlFile), Path.GetFileNameWithoutExtension(sqlFile) == "ConfigDB" ? "Config" : "-");
                    string[] more = Directory.Exists(rows) ? Directory.GetFiles(rows, "*.sql") : new string[0];
                    Array.Sort(more, StringComparer.Ordinal);
                    foreach (string extra in more)
                    {
                        command.CommandText = File.ReadAllText(extra);
                        command.ExecuteNonQuery();
                    }
                }
            }
            byte[] bytes = ZlibCompression.CompressByteArray(File.ReadAllBytes(temp));
            File.WriteAllBytes(target, EnDecryption.EncryptDESByte(bytes, EnDecryption.EncryptKey));
            Console.WriteLine("DbBuild: " + sqlFile + " -> " + target);
        }
        finally
        {
            File.Delete(temp);
        }
    }
}
