/*
 * Immutable description of a dialling area and its country, built from a mutable AreaInfo whose
 * properties the constructor copies one by one. FromCountry turns a whole country into an area
 * with id 0, an empty code and the country's name.
 */
namespace IXRIRIX.Common.Localization
{
    public class Area
    {
        /// <summary>
        /// Built from an empty CountryInfo, so its name and the country's strings are null and its
        /// numbers zero; tests compare against this exact instance by reference.
        /// </summary>
        public static readonly Area UnknownArea = FromCountry(new Country(new Country.CountryInfo()));

        public Area(AreaInfo info)
        {
            Id = info.Id;
            Code = info.Code;
            Name = info.Name;
            Digits = info.Digits;
            DialingRule = info.DialingRule;
            OverlayCode = info.OverlayCode;
            Mobile = info.Mobile;
            NonGeographic = info.NonGeographic;
            Center = info.Center;
            Country = info.Country;
        }

        public int Id { get; private set; }
        public string Code { get; private set; }
        public string Name { get; private set; }
        public int Digits { get; private set; }
        public string DialingRule { get; private set; }
        public string OverlayCode { get; private set; }
        public bool Mobile { get; private set; }
        public bool NonGeographic { get; private set; }
        public GeoPoint Center { get; private set; }
        public Country Country { get; private set; }

        /// <summary>
        /// Only Id, Code, Name and Country are set, so Digits is 0, both flags are false and Center
        /// is null for such an area.
        /// </summary>
        public static Area FromCountry(Country country)
        {
            return new Area(new AreaInfo
            {
                Id = 0,
                Code = "",
                Name = country.Name,
                Country = country
            });
        }

        /// <summary>
        /// Settable carrier read once by the Area constructor; changing it later does not change
        /// scalar values of an Area already built.
        /// </summary>
        public class AreaInfo
        {
            public int Id { get; set; }
            public string Code { get; set; }
            public string Name { get; set; }
            public int Digits { get; set; }
            public string DialingRule { get; set; }
            public string OverlayCode { get; set; }
            public bool Mobile { get; set; }
            public bool NonGeographic { get; set; }
            public GeoPoint Center { get; set; }
            public Country Country { get; set; }
        }
    }
}
