/*
 * Languages a translator can be requested for; the example parses these member names from the
 * command line, so renaming one changes accepted input.
 */
namespace IXRIRIX.Common.Localization
{
    public enum Language
    {
        Ukrainian,
        English,
        French,
        German,
        Netherlands,
        Russian,
        Spanish,
        Slovakian,
        Slovenian,
        Polish,
        Serbian,
        Croatian,
        Czech,
        Romanian,
        Italian,
        Portuguese,
        RemoteInvariant,
        DictationInvariant,
        HD_en
    }
}
