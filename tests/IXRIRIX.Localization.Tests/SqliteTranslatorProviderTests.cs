/*
 * Checks SqliteTranslatorProvider over a fresh sample languages database: default translators
 * match phrases by their trimmed, lower-cased key and return unknown text unchanged, while
 * location translators come back as LocationTranslation.
 */
using IXRIRIX.Common.Localization;
using IXRIRIX.Localization.Example;
using Xunit;

namespace IXRIRIX.Localization.Tests
{
    public class SqliteTranslatorProviderTests
    {
        private readonly SqliteTranslatorProvider provider = new SqliteTranslatorProvider(SampleDatabase.Create("Languages.sql", "languages.db"));

        [Fact]
        public void DefaultTranslator_TranslatesPhrasesByPreparedKey()
        {
            var translation = provider.GetTranslator(Language.Ukrainian, TranslatorKind.Default);

            Assert.Equal(Language.Ukrainian, translation.Language);
            Assert.Equal("Невідомо", translation.Translate("Unknown"));
            // Surrounding spaces and case are removed before lookup, so this finds the same entry
            // as "Unknown".
            Assert.Equal("Невідомо", translation.Translate(" unknown "));
            Assert.Equal("Not there", translation.Translate("Not there"));
        }

        [Fact]
        public void LocationTranslator_TranslatesPlaceNames()
        {
            var french = provider.GetTranslator(Language.French, TranslatorKind.Location);

            Assert.IsType<LocationTranslation>(french);
            Assert.Equal("Royaume-Uni", french.Translate("United Kingdom"));
            // The sample data holds no usable Polish entry for this name, so Translate returns the
            // input unchanged.
            Assert.Equal("United Kingdom", provider.GetTranslator(Language.Polish, TranslatorKind.Location).Translate("United Kingdom"));
        }
    }
}
