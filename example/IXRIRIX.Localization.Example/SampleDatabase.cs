/*
 * Creates a fresh SQLite database file by running the statements of a SQL script from the Data
 * folder beside the program, and returns the file's path. Each call uses a new folder under the
 * temp directory, so separate callers never share a database.
 */
using System;
using System.IO;
using SQLite;

namespace IXRIRIX.Localization.Example
{
    public static class SampleDatabase
    {
        public static string Create(string sqlFile, string databaseFile)
        {
            var folder = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString());
            Directory.CreateDirectory(folder);
            var path = Path.Combine(folder, databaseFile);

            using (var connection = new SQLiteConnection(path))
            {
                // The script is split on every semicolon, and empty pieces, such as the text after
                // the last statement, are skipped rather than executed.
                foreach (var statement in File.ReadAllText(Path.Combine(AppContext.BaseDirectory, "Data", sqlFile)).Split(';'))
                {
                    if (statement.Trim().Length > 0)
                    {
                        connection.Execute(statement);
                    }
                }
            }

            return path;
        }
    }
}
