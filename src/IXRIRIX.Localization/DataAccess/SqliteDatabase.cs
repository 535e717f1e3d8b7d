/*
 * Base for the database classes: opens the given SQLite file read-only once and exposes that
 * connection.
 */
using SQLite;

namespace IXRIRIX.Localization.DataAccess
{
    internal abstract class SqliteDatabase
    {
        public SqliteDatabase(string databasePath)
        {
            Connection = new SQLiteConnection(databasePath, SQLiteOpenFlags.ReadOnly, true);
        }

        public SQLiteConnection Connection { get; private set; }
    }
}
