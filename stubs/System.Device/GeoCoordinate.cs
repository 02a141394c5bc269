// Stand-in for System.Device.Location.GeoCoordinate (System.Device.dll of .NET Framework), which
// Mono does not have. Only the members the program calls: a point on the Earth and the
// great-circle distance to another point, which the geofence control bisects on until it is
// within one metre of the wanted margin.
using System;

namespace System.Device.Location
{
    public class GeoCoordinate
    {
        /// <summary>Radius of the sphere the distances are measured on, in metres.</summary>
        private const double EarthRadius = 6376500.0;

        public GeoCoordinate(double latitude, double longitude)
        {
            Latitude = latitude;
            Longitude = longitude;
        }

        public double Latitude { get; set; }

        public double Longitude { get; set; }

        /// <summary>Great-circle (haversine) distance to other, in metres.</summary>
        public double GetDistanceTo(GeoCoordinate other)
        {
            double lat1 = Latitude * Math.PI / 180.0, lat2 = other.Latitude * Math.PI / 180.0;
            double dLat = lat2 - lat1, dLng = (other.Longitude - Longitude) * Math.PI / 180.0;
            double a = Math.Sin(dLat / 2) * Math.Sin(dLat / 2) + Math.Cos(lat1) * Math.Cos(lat2) * Math.Sin(dLng / 2) * Math.Sin(dLng / 2);
            return EarthRadius * 2 * Math.Atan2(Math.Sqrt(a), Math.Sqrt(1 - a));
        }
    }
}
