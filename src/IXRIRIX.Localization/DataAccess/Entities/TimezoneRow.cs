/*
 * Row shape for a timezone record with its code, name and GMT offset text.
 */
namespace IXRIRIX.Localization.DataAccess.Entities
{
    internal class TimezoneRow
    {
        public string ID { get; set; }
        public string Code { get; set; }
        public string Name { get; set; }
        public string GMTOffset { get; set; }
    }
}
