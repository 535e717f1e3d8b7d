/*
 * One row of the Special/Country join, whose ToArea turns a special-code match into a synthetic
 * non-geographic Area under its country.
 */
using System;
using IXRIRIX.Common.Localization;

namespace IXRIRIX.Localization.DataAccess.Entities
{
    internal class SpecialCountryJoin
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

        public string SCode { get; set; }
        public long? SId { get; set; }
        public string SName { get; set; }
        public string SFormat { get; set; }
        public Area ToArea()
        {
            var country = new Country(new Country.CountryInfo
            {
                Id = Convert.ToInt32(CId),
                PhoneCode = CCode,
                NumberFormat = (SFormat ?? "N").ToUpper(),
                Name = (CName ?? "").Trim(),
                LocalName = (CLocalName ?? "").Trim(),
                RemainderMin = (int)CRemainderMin,
                RemainderMax = (int)CRemainderMax,
                TimezoneId = Convert.ToString(CTimeZoneId),
                TimezoneId2 = Convert.ToString(CTimeZoneId2),
                StdAccess = CStdAccess ?? "",
                IntAccess = CIntAccess ?? "",
            });

            return new Area(new Area.AreaInfo
            {
                Id = int.MinValue,
                Code = "",
                Name = (SName ?? "").Trim(),
                Digits = 0,
                DialingRule = "",
                OverlayCode = "",
                NonGeographic = true,
                Country = country
            });
        }
    }
}
