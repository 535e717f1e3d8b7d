/*
 * Exercises SqliteAreaProvider against the sample area database, covering number resolution,
 * country listing and lookups by id. Expected values come from the Areas.sql sample script, so
 * changing that data changes these results.
 */
using System.Linq;
using IXRIRIX.Common.Localization;
using IXRIRIX.Localization.Example;
using Xunit;

namespace IXRIRIX.Localization.Tests
{
    public class SqliteAreaProviderTests
    {
        /// <summary>
        /// xUnit builds a new class instance for every test, so each test gets its own freshly
        /// created database file.
        /// </summary>
        private readonly SqliteAreaProvider provider = new SqliteAreaProvider(SampleDatabase.Create("Areas.sql", "areas.db"));

        /// <summary>
        /// Rows cover a plus form, a trunk prefix, a bare local number and an international access
        /// prefix from London (area 1), then a short service number matching a non-geographic area
        /// with id int.MinValue, a (0) inside a plus form, and numbers that match only the country
        /// and fall back to a country-wide area with id 0.
        /// </summary>
        [Theory]
        [InlineData("+44 20 7946 0123", false, "442079460123", 1, "London", "20", "United Kingdom")]
        [InlineData("020 7946 0123", true, "442079460123", 1, "London", "20", "United Kingdom")]
        [InlineData("7946 0123", true, "442079460123", 1, "London", "20", "United Kingdom")]
        [InlineData("00 1 212 555 0100", true, "12125550100", 4, "New York", "212", "United States")]
        [InlineData("999", true, "44999", int.MinValue, "Emergency", "", "United Kingdom")]
        [InlineData("+44 (0)161 496 0000", false, "441614960000", 2, "Manchester", "161", "United Kingdom")]
        [InlineData("+44 1632 960000", false, "44 1632 960000", 0, "United Kingdom", "", "United Kingdom")]
        [InlineData("+44", false, "44", 0, "United Kingdom", "", "United Kingdom")]
        public void CreateNumber_ResolvesTheDialledNumber(string tel, bool fromLondon, string expectedNumber, int areaId, string areaName, string areaCode, string countryName)
        {
            var number = provider.CreateNumber(tel, fromLondon ? provider.FindAreaById(1) : null);

            Assert.Equal(expectedNumber, number.Number);
            Assert.Equal(areaId, number.Area.Id);
            Assert.Equal(areaName, number.Area.Name);
            Assert.Equal(areaCode, number.Area.Code);
            // Only the int.MinValue row is expected to be non-geographic, so the flag is derived
            // from the id instead of taking its own column.
            Assert.Equal(areaId == int.MinValue, number.Area.NonGeographic);
            Assert.Equal(countryName, number.Area.Country.Name);
        }

        /// <summary>
        /// A calling code that matches no country, and an empty string with no digits at all, both
        /// give the shared UnknownArea instance.
        /// </summary>
        [Theory]
        [InlineData("+999 123")]
        [InlineData("")]
        public void CreateNumber_GivesUnknownAreaForNoCountry(string tel)
        {
            Assert.Same(Area.UnknownArea, provider.CreateNumber(tel).Area);
        }

        [Fact]
        public void GetCountries_MapsEachCountry()
        {
            var countries = provider.GetCountries();

            // Countries are expected in the sample script's order, so index 1 is the United
            // States.
            Assert.Equal(new[] { "United Kingdom", "United States", "Ukraine" }, countries.Select(c => c.Name));
            var us = countries[1];
            Assert.Equal(2, us.Id);
            Assert.Equal("1", us.PhoneCode);
            Assert.Equal("US", us.TwoLetterCode);
            Assert.Equal("011", us.IntAccess);
            Assert.Equal("1", us.StdAccess);
            Assert.Equal(10, us.RemainderMin);
            Assert.Equal("en", us.LanguageCode);
        }

        [Fact]
        public void FindAreaById_MapsTheAreaAndItsCountry()
        {
            var london = provider.FindAreaById(1);

            Assert.Equal("20", london.Code);
            Assert.Equal(51.5074, london.Center.Latitude);
            Assert.Equal(-0.1278, london.Center.Longitude);
            Assert.Equal("44", london.Country.PhoneCode);
            Assert.False(london.Mobile);
            // Area 3 is the sample data's mobile area.
            Assert.True(provider.FindAreaById(3).Mobile);
            // Unknown ids give null rather than UnknownArea, and FindCountryById below does the
            // same.
            Assert.Null(provider.FindAreaById(99));
        }

        [Fact]
        public void FindCountryById_MapsTheCountry()
        {
            var ukraine = provider.FindCountryById(3);

            Assert.Equal("380", ukraine.PhoneCode);
            Assert.Equal("Україна", ukraine.LocalName);
            Assert.Equal("0", ukraine.StdAccess);
            Assert.Null(provider.FindCountryById(99));
        }
    }
}
