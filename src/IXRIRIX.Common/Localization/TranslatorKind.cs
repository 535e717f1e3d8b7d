/*
 * Selects which vocabulary a provider returns: general phrases or location names.
 */
namespace IXRIRIX.Common.Localization
{
    public enum TranslatorKind
    {
        Default,
        Location
    }
}
