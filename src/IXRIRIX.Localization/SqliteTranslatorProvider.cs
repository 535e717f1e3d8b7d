/*
 * Builds translators from the languages database: a Language picks the column and a TranslatorKind
 * picks the table. The rows are read as English-key and translation pairs and loaded into a
 * dictionary that backs the returned translator. Unmapped languages or kinds are rejected before
 * any query runs.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using IXRIRIX.Common.Extensions;
using IXRIRIX.Common.Localization;
using IXRIRIX.Localization.DataAccess;
using IXRIRIX.Localization.Extensions;

namespace IXRIRIX.Localization
{
    public class SqliteTranslatorProvider : ITranslationProvider
    {
        /// <summary>
        /// Maps each supported language to its column name in the translation tables; English reads
        /// the "us" column, while the key column is always "en".
        /// </summary>
        private static readonly Dictionary<Language, string> Language2DbMap = new Dictionary<Language, string>()
                                                                                    {
                                                                                        { Language.Ukrainian, "uk" },
                                                                                        { Language.English, "us" },
                                                                                        { Language.French, "fr" },
                                                                                        { Language.German, "de" },
                                                                                        { Language.Netherlands, "nl" },
                                                                                        { Language.Russian, "ru" },
                                                                                        { Language.Spanish, "es" },
                                                                                        { Language.Slovakian, "sk" },
                                                                                        { Language.Slovenian, "sl" },
                                                                                        { Language.Polish, "pl" },
                                                                                        { Language.Serbian, "sr" },
                                                                                        { Language.Croatian, "hr" },
                                                                                        { Language.Czech, "cz" },
                                                                                        { Language.Romanian, "ro" },
                                                                                        { Language.Italian, "it" },
                                                                                        { Language.Portuguese,"pt" }, 
                                                                                        { Language.RemoteInvariant,"xr" },
                                                                                        { Language.DictationInvariant, "xd" },
                                                                                        { Language.HD_en, "xh" }
                                                                                    };

        public SqliteTranslatorProvider(string connectionString)
        {
            LanguagesDatabase = new LanguagesDatabase(connectionString);
        }

        internal LanguagesDatabase LanguagesDatabase { get; private set; }

        /// <summary>
        /// Throws NotSupportedException when either map has no entry, so adding a language or kind
        /// needs a map entry here.
        /// </summary>
        public ITranslation GetTranslator(Language lang, TranslatorKind translatorKind)
        {
            string column;
            if (!Language2DbMap.TryGetValue(lang, out column))
            {
                throw new NotSupportedException(string.Format("{0} is not supported!", lang));
            }

            string table;
            if(!TranslatorKind2TableName.TryGetValue(translatorKind, out table))
            {
                throw new NotSupportedException(string.Format("{0} is not supported!", translatorKind));
            }

            var rows = this.LanguagesDatabase.SelectAsDictionaryRowFrom(table, column);

            // Keys are the English text after TranslationInfo.Invariant preparation, so lookups
            // must prepare their text the same way. The value selector receives a sequence of rows
            // and keeps the first row's translation, trimmed; a null translation stays null.
            var dict = rows.ToSafeDictionary(
                    kp => TranslationInfo.Invariant(kp.Id).PreparedString, 
                enumerable => enumerable.First().Translation?.Trim());

            return CreateTranslator(translatorKind, lang, dict);
        }

        /// <summary>
        /// Maps each translator kind to the table holding its strings. GetTranslator checks this
        /// map before calling CreateTranslator, so kinds missing here never reach the switch.
        /// </summary>
        private static readonly Dictionary<TranslatorKind, string> TranslatorKind2TableName
            = new Dictionary<TranslatorKind, string>(){
                {TranslatorKind.Default, "Dictionary"},
                {TranslatorKind.Location, "Location"}
            };

        /// <summary>
        /// Both branches return a DefaultTranslation, and LocationTranslation is assignable to it.
        /// The default branch throws only for a kind that is in TranslatorKind2TableName but not
        /// handled here.
        /// </summary>
        private DefaultTranslation CreateTranslator(TranslatorKind kind, Language lang, Dictionary<string, string> dict)
        {
            switch (kind)
            {
                case TranslatorKind.Default:
                    return new DefaultTranslation(lang, dict);
                case TranslatorKind.Location:
                    return new LocationTranslation(lang, dict);
                default:
                    throw new NotImplementedException(kind.ToString());
            }
        }
    }
}
