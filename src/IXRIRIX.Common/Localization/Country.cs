/*
 * Immutable country record of dialling data copied from a CountryInfo. PhoneCode is the calling
 * code put in front of national digits, StdAccess and IntAccess are the trunk and international
 * prefixes that PrepareNumber strips, and RemainderMin is the fewest digits PrepareNumber accepts
 * after prefixing the country code. Unset CountryInfo properties leave null strings and zero
 * numbers.
 */
namespace IXRIRIX.Common.Localization
{
    public class Country
    {
        public Country(CountryInfo info)
        {
            Id = info.Id;
            PhoneCode = info.PhoneCode;
            NumberFormat = info.NumberFormat;
            Name = info.Name;
            LocalName = info.LocalName;
            RemainderMin = info.RemainderMin;
            RemainderMax = info.RemainderMax;
            TimezoneId = info.TimezoneId;
            TimezoneId2 = info.TimezoneId2;
            StdAccess = info.StdAccess;
            IntAccess = info.IntAccess;
            LanguageCode = info.LanguageCode;
            TwoLetterCode = info.TwoLetterCode;
        }

        public int Id { get; private set; }
        public string PhoneCode { get; private set; }
        public string NumberFormat { get; private set; }
        public string Name { get; private set; }
        /// <summary>
        /// Name is the form passed to the location translator as a lookup key; LocalName holds the
        /// country's own spelling, such as Україна for Ukraine in the sample data.
        /// </summary>
        public string LocalName { get; private set; }
        /// <summary>
        /// In the sample data the US has RemainderMin 10, so a US national number in
        /// PrepareNumber's fallback needs at least 10 digits to be valid.
        /// </summary>
        public int RemainderMin { get; private set; }
        public int RemainderMax { get; private set; }
        public string TimezoneId { get; private set; }
        public string TimezoneId2 { get; private set; }
        public string StdAccess { get; private set; }
        public string IntAccess { get; private set; }
        public string LanguageCode { get; private set; }
        public string TwoLetterCode { get; private set; }

        /// <summary>
        /// An empty CountryInfo yields the blank country behind Area.UnknownArea.
        /// </summary>
        public class CountryInfo
        {
            public int Id { get; set; }
            public string PhoneCode { get; set; }
            public string NumberFormat { get; set; }
            public string Name { get; set; }
            public string LocalName { get; set; }
            public int RemainderMin { get; set; }
            public int RemainderMax { get; set; }
            public string TimezoneId { get; set; }
            public string TimezoneId2 { get; set; }
            public string StdAccess { get; set; }
            public string IntAccess { get; set; }
            public string LanguageCode { get; set; }
            public string TwoLetterCode { get; set; }
        }
    }
}
