/*
 * One key and translation pair read from a language table.
 */
namespace IXRIRIX.Localization.DataAccess.Entities
{
    internal class DictionaryRow
    {
        public string Id { get; set; }
        public string Translation { get; set; }
    }
}
