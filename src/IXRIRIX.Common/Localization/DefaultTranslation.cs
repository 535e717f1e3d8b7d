/*
 * Dictionary-backed translator: the lookup key is the text trimmed and lower-cased with the
 * invariant culture, and the original text comes back unchanged when no entry exists or the entry
 * is empty.
 */
using System.Collections.Generic;

namespace IXRIRIX.Common.Localization
{
    public class DefaultTranslation : ITranslation
    {
        public DefaultTranslation(Language lang, Dictionary<string, string> dict)
        {
            Language = lang;
            Dictionary = dict;
        }

        public Language Language { get; private set; }

        private Dictionary<string, string> Dictionary { get; set; }

        public string Translate(string text)
        {
            string translation;
            // Keys in dict must already be in prepared form to ever match; for example " Unknown "
            // looks up "unknown".
            if (Dictionary.TryGetValue(TranslationInfo.Invariant(text).PreparedString, out translation) && !string.IsNullOrEmpty(translation))
            {
                return translation;
            }

            return text;
        }
    }
}
