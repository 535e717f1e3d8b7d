/*
 * Place-name translator with DefaultTranslation's behaviour; its own type lets callers and tests
 * tell location translators apart.
 */
using System.Collections.Generic;

namespace IXRIRIX.Common.Localization
{
    public class LocationTranslation : DefaultTranslation
    {
        public LocationTranslation(Language lang, Dictionary<string, string> dict)
            : base(lang, dict)
        {
        }
    }
}
