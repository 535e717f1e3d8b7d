/*
 * Hands out a translator for a language and a vocabulary kind, general or location names.
 */
namespace IXRIRIX.Common.Localization
{
    public interface ITranslationProvider
    {
        ITranslation GetTranslator(Language lang, TranslatorKind translatorKind);
    }
}
