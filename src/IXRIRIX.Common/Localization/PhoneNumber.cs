/*
 * Immutable result of resolving a number: the international digits, the area they matched and the
 * area used to interpret them, which may be null.
 */
namespace IXRIRIX.Common.Localization
{
    public class PhoneNumber
    {
        public PhoneNumber(string number, Area area, Area formattingArea)
        {
            Number = number;
            Area = area;
            FormattingArea = formattingArea;
        }

        public string Number { get; private set; }
        public Area Area { get; private set; }
        public Area FormattingArea { get; private set; }
    }
}
