/*
 * Plain row type for a full SELECT from the Country table, with each column mapped to the property
 * of the same name; SqliteAreaProvider.GetCountries copies it into Country objects.
 */
namespace IXRIRIX.Localization.DataAccess.Entities
{
    public class CountryRow
    {
        public string ID { get; set; }
        public string Code { get; set; }
        public string Name { get; set; }
        public int Duplicate { get; set; }
        public string LocalName { get; set; }
        public int TimeZoneId { get; set; }
        public int TimeZoneId2 { get; set; }
        public string InternationalAccess { get; set; }
        public string StdAccess { get; set; }
        public string Format { get; set; }
        public int RemainderMin { get; set; }
        public int RemainderMax { get; set; }
        public string CountryCode { get; set; }
        public string LanguageCode { get; set; }
    }
}
