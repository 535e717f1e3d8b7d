/*
 * Holds one row of the country/area join, with C-prefixed properties for the country and
 * A-prefixed ones for the area, and converts it into an Area that owns a freshly built Country.
 * AId decides whether the row has an area: rows from country-only queries leave it null and
 * produce a country-level area instead.
 */
using System;
using System.Collections.Generic;
using IXRIRIX.Common.Localization;

namespace IXRIRIX.Localization.DataAccess.Entities
{
    internal class AreaCountryJoin
    {
        public long CId { get; set; }
        public string CCode { get; set; }
        public string CName { get; set; }
        public string CLocalName { get; set; }
        public long CRemainderMin { get; set; }
        public long CRemainderMax { get; set; }
        public long CTimeZoneId { get; set; }
        public long CTimeZoneId2 { get; set; }
        public string CFormat { get; set; }
        public string CIntAccess { get; set; }
        public string CStdAccess { get; set; }
        public string CLanguageCode { get; set; }

        public string ACode { get; set; }
        public long? AId { get; set; }
        public string AName { get; set; }
        public long? ADigits { get; set; }
        public string ADialingRule { get; set; }
        public string AOverlayCode { get; set; }
        public bool AMobile { get; set; }
        public bool ANonGeographic { get; set; }
        public double ALatitude { get; set; }
        public double ALongitude { get; set; }

        /// <summary>
        /// Null text columns become empty strings, names are trimmed and the number format is
        /// upper-cased. Convert.ToInt32 throws on ids outside int range, while the (int) casts do
        /// not check.
        /// </summary>
        public Area ToArea()
        {
            var country = new Country(new Country.CountryInfo
            {
                Id = Convert.ToInt32(CId),
                PhoneCode = CCode,
                NumberFormat = (CFormat ?? "").ToUpper(),
                Name = (CName ?? "").Trim(),
                LocalName = (CLocalName ?? "").Trim(),
                RemainderMin = (int)CRemainderMin,
                RemainderMax = (int)CRemainderMax,
                TimezoneId = Convert.ToString(CTimeZoneId),
                TimezoneId2 = Convert.ToString(CTimeZoneId2),
                StdAccess = CStdAccess ?? "",
                IntAccess = CIntAccess ?? "",
            });

            if (!AId.HasValue)
            {
                return Area.FromCountry(country);
            }

            return new Area(new Area.AreaInfo
            {
                    Id = Convert.ToInt32(AId) ,
                    Code = ACode.Substring(CCode.Length),
                    Name = (AName ?? "").Trim(),
                    Digits = (int)ADigits.GetValueOrDefault(0),
                    DialingRule = ADialingRule ?? "",
                    OverlayCode = AOverlayCode ?? "",
                    Mobile = AMobile,
                    NonGeographic = ANonGeographic,
                    Center = new GeoPoint(ALatitude, ALongitude),
                    Country = country
                });
        }

        private int StringToInt(string digits)
        {
            var result = 0;
            int.TryParse(digits, out result);
            return result;
        }
    }
}
