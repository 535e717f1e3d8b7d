/*
 * Immutable latitude and longitude pair used as an area's center, such as 51.5074, -0.1278 for
 * sample London.
 */
namespace IXRIRIX.Common.Localization
{
    public class GeoPoint
    {
        public GeoPoint(double latitude, double longitude)
        {
            Latitude = latitude;
            Longitude = longitude;
        }

        public double Latitude { get; private set; }
        public double Longitude { get; private set; }
    }
}
