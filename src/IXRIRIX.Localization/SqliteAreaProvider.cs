/*
 * Resolves a phone number to an Area by matching its leading digits against the areas database,
 * and also provides country and area lookups by id. CreateNumber normalizes the input with
 * PrepareNumber, then FindAreaByTel tries area codes, special codes and country codes in turn.
 * Along the way it may strip the country's standard access digits from the number through its ref
 * parameter. Every lookup passes all prefixes of the digits and lets the database choose the
 * match.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using IXRIRIX.Common.Extensions;
using IXRIRIX.Common.Localization;
using IXRIRIX.Localization.DataAccess;
using IXRIRIX.Localization.DataAccess.Entities;
using IXRIRIX.Localization.Extensions;

namespace IXRIRIX.Localization
{
    public sealed class SqliteAreaProvider : BaseAreaProvider
    {
        public SqliteAreaProvider(string connectionString)
        {
            AreasDatabase = new AreasDatabase(connectionString);
        }

        internal AreasDatabase AreasDatabase { get; private set; }

        public override PhoneNumber CreateNumber(string tel, Area formattingArea = null)
        {
            bool valid;
            var number = PrepareNumber(tel, formattingArea, out valid);

            Area area = this.FindAreaByTel(ref number, valid);

            // A null area and an area with Id 0 are both treated as no usable area. The number
            // then falls back to the original input after StripPrefix("+"), discarding what
            // preparation and lookup did to it.
            if (area == null || area.Id == 0)
            {
                number = tel.StripPrefix("+", StringComparison.OrdinalIgnoreCase); //fallback to international
            }

            return new PhoneNumber(number, area ?? Area.UnknownArea, formattingArea);
        }

        /// <summary>
        /// Copies every Country row as it is, without the trimming or upper-casing that ToArea
        /// applies; the text ID is parsed with Convert.ToInt32.
        /// </summary>
        public override Country[] GetCountries()
        {

            return this.AreasDatabase.GetCountries()
                .Select(
                    s =>
                        new Country(
                            new Country.CountryInfo
                            {
                                Name = s.Name,
                                LocalName = s.LocalName,
                                PhoneCode = s.Code,
                                Id = Convert.ToInt32(s.ID) ,
                                RemainderMax = s.RemainderMax,
                                RemainderMin = s.RemainderMin,
                                LanguageCode = s.LanguageCode,
                                IntAccess = s.InternationalAccess,
                                StdAccess = s.StdAccess,
                                NumberFormat = s.Format,
                                TwoLetterCode = s.CountryCode,
                                TimezoneId = s.TimeZoneId.ToString(),
                                TimezoneId2 = s.TimeZoneId2.ToString()
                            })).ToArray();
        }

        public override Area FindAreaById(int id)
        {

            var areaCountryJoin = this.AreasDatabase.FindAreaById(id);

            return areaCountryJoin?.ToArea();
        }

        public override Country FindCountryById(int id)
        {
            var areaCountryJoin = this.AreasDatabase.FindCountryById(id);

            // The country-only row yields a country-level area, and that area's Country is
            // returned; the result is null when the id is unknown.
            return areaCountryJoin?.ToArea().Country;
        }

        private Area FindAreaByTel(ref string tel, bool valid)
        {
            // The full area list is searched first only when PrepareNumber judged the number
            // valid.
            if (valid)
            {
                var codesToCheck = GetVariationToCheck(tel, "");
                var result = this.AreasDatabase.JoinAreaAndCountryWhereCodeIn(codesToCheck);

                if (result != null)
                {
                    return result.ToArea();
                }
            }

            // Special codes and country codes are looked up only among prefixes of the first five
            // characters.
            var codes = GetVariationToCheck(tel.Substring(0, Math.Min(tel.Length, 5)), "");
            var specialResult = this.AreasDatabase.JoinSpecialAndCountryWhereCodeIn(codes);
            if (specialResult != null)
            {
                return specialResult.ToArea();
            }

            AreaCountryJoin countryResult = this.AreasDatabase.FindCountryWhereCodeIn(codes);
            if (countryResult == null) return null;

            if ((countryResult.CStdAccess ?? "").Length == 0) return countryResult.ToArea();

            // Checks whether the digits right after the country code are the country's standard
            // access digits: tel "3800441234" with CCode "380" and StdAccess "0" gives stdPart
            // "0".
            var stdPart = tel.SafeSubstring(countryResult.CCode.Length, countryResult.CStdAccess.Length);
            if (countryResult.CStdAccess != stdPart) return countryResult.ToArea();

            // Those digits are removed from the caller's number, giving "380441234" in the
            // example, and the area search is repeated. The removal stays even when only the
            // country matches.
            tel = tel.Remove(countryResult.CCode.Length, (countryResult.CStdAccess ?? "").Length);

            codes = GetVariationToCheck(tel, "");

            var areaResult = this.AreasDatabase.JoinAreaAndCountryWhereCodeIn(codes);

            if (areaResult != null)
            {
                return areaResult.ToArea();
            }

            return countryResult.ToArea();
        }

        /// <summary>
        /// Builds every leading substring of str, shortest first, each wrapped in quote: "3804"
        /// gives "3", "38", "380", "3804", and an empty string gives none. Callers pass an empty
        /// quote because the codes are bound as parameters.
        /// </summary>
        private static string[] GetVariationToCheck(string str, string quote="'")
        {
            return Enumerable.Range(1, str.Length).Select(s => quote + str.Substring(0, s) + quote).ToArray();
        }
    }
}
