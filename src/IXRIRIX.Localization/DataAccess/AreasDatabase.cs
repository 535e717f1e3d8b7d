/*
 * Looks up phone-code rows in the read-only areas SQLite file and returns them as flat join
 * objects, which the entity classes turn into Area and Country values. The prefix queries take a
 * list of candidate codes and bind each one to its own "?" placeholder, so callers pass every
 * prefix of a number and get back at most one row. Country-only queries reuse AreaCountryJoin with
 * no area columns selected, and its ToArea then builds a country-level area.
 */
using System.Collections.Generic;
using System.Linq;
using IXRIRIX.Localization.DataAccess.Entities;
using IXRIRIX.Localization.Extensions;

namespace IXRIRIX.Localization.DataAccess
{
    internal class AreasDatabase: SqliteDatabase
    {
        public AreasDatabase(string databasePath)
            : base(databasePath)
        {
        }

        /// <summary>
        /// Longest-prefix match over Area: ORDER BY LENGTH(a.Code) desc LIMIT 1 keeps the longest
        /// code that exists. For codes "3", "38", "380", "3804", "38044" and Area rows "380" and
        /// "38044", the row for "38044" is returned. The LEFT OUTER JOIN keeps an area row even
        /// when no Country row matches it.
        /// </summary>
        public AreaCountryJoin JoinAreaAndCountryWhereCodeIn(IEnumerable<string> codes)
        {
            var query = string.Format(@"SELECT c.Id AS CId, c.Code AS CCode, c.Name as CName, c.Format as CFormat, c.LocalName as CLocalName, c.RemainderMin as CRemainderMin, c.RemainderMax as CRemainderMax, c.TimeZoneId as CTimeZoneId, c.TimeZoneId2 as CTimeZoneId2, c.LanguageCode as CLanguageCode, c.StdAccess as CStdAccess, c.InternationalAccess as CIntAccess, a.ID as AId, a.Code as ACode, a.Name as AName, a.Digits AS ADigits, a.DialingRule AS ADialingRule, a.OverlayCode as AOverlayCode, a.Mobile as AMobile, a.NonGeographic as ANonGeographic, a.Latitude as ALatitude, a.Longitude as ALongitude FROM Area AS a LEFT OUTER JOIN Country AS c ON a.CountryId = c.ID WHERE a.Code IN ({0}) ORDER BY LENGTH(a.Code) desc LIMIT 1",
                string.Join(", ", codes.Select(c => "?")));

            // codes is enumerated again here, so its order lines up with the placeholders built
            // above; Cast<object> makes the object[] of bound arguments.
            var result = Connection.Query<AreaCountryJoin>(query, codes.Cast<object>().ToArray());

            if (result == null) return null;

            return result.FirstOrDefault();
        }

        /// <summary>
        /// Runs the same longest-prefix lookup against the Special table, returning the special
        /// entry's own name and format along with its country.
        /// </summary>
        public SpecialCountryJoin JoinSpecialAndCountryWhereCodeIn(IEnumerable<string> codes)
        {
            var query = string.Format(@"SELECT c.Id AS CId, c.Code AS CCode, c.Name as CName, c.Format as CFormat, c.LocalName as CLocalName, c.RemainderMin as CRemainderMin, c.RemainderMax as CRemainderMax, c.TimeZoneId as CTimeZoneId, c.TimeZoneId2 as CTimeZoneId2, c.LanguageCode as CLanguageCode, c.StdAccess as CStdAccess, c.InternationalAccess as CIntAccess, s.ID as SId, s.Code as SCode, s.Name as SName, s.Format as SFormat FROM Special AS s LEFT OUTER JOIN Country AS c ON s.CountryId = c.ID WHERE s.Code IN ({0}) ORDER BY LENGTH(s.Code) desc LIMIT 1",
                string.Join(", ", codes.Select(c => "?")));

            var result = Connection.Query<SpecialCountryJoin>(query, codes.Cast<object>().ToArray());

            if (result == null) return null;
            return result.FirstOrDefault();
        }

        /// <summary>
        /// The query has no ORDER BY, so when several countries match it does not prefer the
        /// longest code. Only country columns are selected, so AId stays null and ToArea falls back
        /// to Area.FromCountry.
        /// </summary>
        public AreaCountryJoin FindCountryWhereCodeIn(IEnumerable<string> codes)
        {
            var query = @"SELECT c.Id AS CId, c.Code AS CCode, c.Name as CName, c.Format as CFormat, c.LocalName as CLocalName, c.RemainderMin as CRemainderMin, c.RemainderMax as CRemainderMax, c.TimeZoneId as CTimeZoneId, c.TimeZoneId2 as CTimeZoneId2, c.LanguageCode as CLanguageCode, c.StdAccess as CStdAccess, c.InternationalAccess as CIntAccess FROM Country AS c where Code IN (" + string.Join(", ", codes.Select(c => "?")) + ") LIMIT 1";

            var result = Connection.Query<AreaCountryJoin>(query, codes.Cast<object>().ToArray());

            return result.FirstOrDefault();
        }

        public AreaCountryJoin FindCountryById(int id)
        {
            var query = @"SELECT c.Id AS CId, c.Code AS CCode, c.Name as CName, c.Format as CFormat, c.LocalName as CLocalName, c.RemainderMin as CRemainderMin, c.RemainderMax as CRemainderMax, c.TimeZoneId as CTimeZoneId, c.TimeZoneId2 as CTimeZoneId2, c.LanguageCode as CLanguageCode, c.StdAccess as CStdAccess, c.InternationalAccess as CIntAccess FROM Country AS c WHERE c.ID = ? LIMIT 1";

            var result = Connection.Query<AreaCountryJoin>(query, id.ToString());

            return result.FirstOrDefault();
        }

        /// <summary>
        /// Selects the same columns as the prefix join, so the row maps the same way; the result is
        /// null when no area has the ID.
        /// </summary>
        public AreaCountryJoin FindAreaById(int id)
        {
            var query = @"SELECT c.Id AS CId, c.Code AS CCode, c.Name as CName, c.Format as CFormat, c.LocalName as CLocalName, c.RemainderMin as CRemainderMin, c.RemainderMax as CRemainderMax, c.TimeZoneId as CTimeZoneId, c.TimeZoneId2 as CTimeZoneId2, c.LanguageCode as CLanguageCode, c.StdAccess as CStdAccess, c.InternationalAccess as CIntAccess, a.ID as AId, a.Code as ACode, a.Name as AName, a.Digits AS ADigits, a.DialingRule AS ADialingRule, a.OverlayCode as AOverlayCode, a.Mobile as AMobile, a.NonGeographic as ANonGeographic, a.Latitude as ALatitude, a.Longitude as ALongitude FROM Area AS a LEFT OUTER JOIN Country AS c ON a.CountryId = c.ID WHERE a.ID = ? LIMIT 1";

            var result = Connection.Query<AreaCountryJoin>(query, id.ToString());

            return result.FirstOrDefault();
        }

        /// <summary>
        /// Reads Country straight into CountryRow, including the Duplicate and CountryCode columns
        /// that the join types do not carry.
        /// </summary>
        public CountryRow[] GetCountries()
        {
            var query = @"SELECT ID, Code, Name, Duplicate, LocalName, TimeZoneId, TimeZoneId2, InternationalAccess, StdAccess, Format, RemainderMin, RemainderMax, CountryCode, LanguageCode FROM Country";

            return Connection.Query<CountryRow>(query).ToArray();
        }
    }
}
