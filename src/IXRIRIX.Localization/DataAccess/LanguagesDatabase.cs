/*
 * Reads one translation column from a table, pairing each row's "en" value as Id with the chosen
 * language column as Translation.
 */
using System.Linq;
using IXRIRIX.Localization.DataAccess.Entities;

namespace IXRIRIX.Localization.DataAccess
{
    internal class LanguagesDatabase : SqliteDatabase
    {
        public LanguagesDatabase(string databasePath)
            : base(databasePath)
        {

        }

        public DictionaryRow[] SelectAsDictionaryRowFrom(string table, string lang)
        {
            var query = "select en as Id, " + lang + " as Translation from " + table;

            return Connection.Query<DictionaryRow>(query).ToArray();
        }
    }
}
