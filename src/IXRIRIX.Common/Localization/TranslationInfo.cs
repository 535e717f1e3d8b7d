/*
 * Builds the normalized key for translation lookups: null becomes empty, then the text is trimmed
 * and lower-cased invariantly, so " Unknown " and "unknown" share one key.
 */
namespace IXRIRIX.Common.Localization
{
    public class TranslationInfo
    {
        private TranslationInfo(string preparedString)
        {
            PreparedString = preparedString;
        }

        public string PreparedString { get; private set; }

        public static TranslationInfo Invariant(string text)
        {
            return new TranslationInfo((text ?? "").Trim().ToLowerInvariant());
        }
    }
}
