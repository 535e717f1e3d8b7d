/*
 * Command-line demo: builds a sample area database, resolves the number in the first argument
 * (optionally against an area id), then prints the area and country names through a location
 * translator for the chosen language. It returns 1 with a usage line when no arguments are given,
 * otherwise 0.
 */
using System;
using IXRIRIX.Common.Localization;

namespace IXRIRIX.Localization.Example
{
    public static class Program
    {
        public static int Main(string[] args)
        {
            if (args.Length == 0)
            {
                Console.WriteLine("usage: IXRIRIX.Localization.Example NUMBER [AREA_ID] [LANGUAGE]");
                return 1;
            }

            var provider = new SqliteAreaProvider(SampleDatabase.Create("Areas.sql", "areas.db"));
            // An id with no area yields null, which behaves as if no area were given, so the
            // number is read as already international.
            var formattingArea = args.Length > 1 ? provider.FindAreaById(int.Parse(args[1])) : null;
            var number = provider.CreateNumber(args[0], formattingArea);
            // Enum.Parse here is case-sensitive and expects an exact member name such as French,
            // so other spellings throw.
            var language = args.Length > 2 ? (Language)Enum.Parse(typeof(Language), args[2]) : Language.English;
            var translation = new SqliteTranslatorProvider(SampleDatabase.Create("Languages.sql", "languages.db")).GetTranslator(language, TranslatorKind.Location);

            Console.WriteLine("Number:  {0}", number.Number);
            Console.WriteLine("Area:    {0} ({1})", translation.Translate(number.Area.Name), number.Area.Code);
            Console.WriteLine("Country: {0} (+{1})", translation.Translate(number.Area.Country.Name), number.Area.Country.PhoneCode);
            return 0;
        }
    }
}
