/*
 * Contract for a translator bound to one language, mapping a text to its translation.
 */
namespace IXRIRIX.Common.Localization
{
    public interface ITranslation
    {
        Language Language { get; }

        string Translate(string text);
    }
}
