/*
 * Abstract base for area lookups whose helper PrepareNumber turns a dialled string into
 * international digits, country code first, relative to an optional formatting area. Subclasses
 * supply number creation and the country and area lookups.
 */
using System.Linq;

namespace IXRIRIX.Common.Localization
{
    public abstract class BaseAreaProvider
    {
        public abstract PhoneNumber CreateNumber(string tel, Area formattingArea = null);

        public abstract Country[] GetCountries();

        public abstract Area FindAreaById(int id);

        public abstract Country FindCountryById(int id);

        protected string PrepareNumber(string tel, Area formattingArea, out bool valid)
        {
            var digits = new string(tel.Where(char.IsDigit).ToArray());
            valid = true;

            // A leading plus, or no formatting area, means the digits are already international
            // and are returned with every non-digit dropped.
            if (tel.TrimStart().StartsWith("+") || formattingArea == null)
            {
                return digits;
            }

            var country = formattingArea.Country;
            // The international prefix is tested before the trunk prefix so that a trunk prefix
            // which also begins it, such as 0 against 00, cannot claim the number.
            if (!string.IsNullOrEmpty(country.IntAccess) && digits.StartsWith(country.IntAccess))
            {
                return digits.Substring(country.IntAccess.Length);
            }

            if (!string.IsNullOrEmpty(country.StdAccess) && digits.StartsWith(country.StdAccess))
            {
                return country.PhoneCode + digits.Substring(country.StdAccess.Length);
            }

            // A number of exactly the area's local length is local: with code 20, country code 44
            // and Digits 8, 79460123 becomes 442079460123.
            if (digits.Length == formattingArea.Digits)
            {
                return country.PhoneCode + formattingArea.Code + digits;
            }

            // Anything else only gets the country code and is flagged invalid when shorter than
            // RemainderMin; for example 999 from a UK area becomes 44999.
            valid = digits.Length >= country.RemainderMin;
            return country.PhoneCode + digits;
        }
    }
}
