// Stand-in for the core types of the GMap.NET map library (namespace GMap.NET), which no package
// registry serves. Only what the geofence controls use: coordinates and rectangles in degrees, the
// status codes of a place search, and the map cache settings (kept, as there is no tile cache).
using System;

namespace GMap.NET
{
    /// <summary>A point in degrees of latitude and longitude.</summary>
    public struct PointLatLng
    {
        public PointLatLng(double lat, double lng)
        {
            Lat = lat;
            Lng = lng;
        }

        public double Lat { get; set; }

        public double Lng { get; set; }
    }

    /// <summary>A rectangle in degrees, given by its top-left corner, its width in longitude and
    /// its height in latitude (the bottom edge lies HeightLat degrees south of the top).</summary>
    public struct RectLatLng
    {
        public RectLatLng(double lat, double lng, double widthLng, double heightLat)
        {
            Top = lat;
            Left = lng;
            WidthLng = widthLng;
            HeightLat = heightLat;
        }

        public double Top { get; }

        public double Left { get; }

        public double WidthLng { get; }

        public double HeightLat { get; }

        public double Right => Left + WidthLng;

        public double Bottom => Top - HeightLat;

        public PointLatLng LocationTopLeft => new PointLatLng(Top, Left);

        public PointLatLng LocationRightBottom => new PointLatLng(Bottom, Right);

        public PointLatLng LocationMiddle => new PointLatLng(Top - HeightLat / 2, Left + WidthLng / 2);
    }

    /// <summary>Result of a search of a place by name.</summary>
    public enum GeoCoderStatusCode
    {
        Unknow,
        G_GEO_SUCCESS,
        G_GEO_BAD_REQUEST,
        G_GEO_SERVER_ERROR,
        G_GEO_MISSING_QUERY,
        G_GEO_UNKNOWN_ADDRESS,
        G_GEO_UNAVAILABLE_ADDRESS,
        G_GEO_UNKNOWN_DIRECTIONS,
        G_GEO_BAD_KEY,
        G_GEO_TOO_MANY_QUERIES
    }

    /// <summary>Where map tiles are taken from.</summary>
    public enum AccessMode
    {
        ServerOnly,
        ServerAndCache,
        CacheOnly
    }

    /// <summary>How the mouse wheel zooms.</summary>
    public enum MouseWheelZoomType
    {
        MousePositionAndCenter,
        MousePositionWithoutCenter,
        ViewCenter
    }

    /// <summary>The tile manager's settings, shared by every map.</summary>
    public class GMaps
    {
        public static GMaps Instance { get; } = new GMaps();

        public AccessMode Mode { get; set; }

        public bool BoostCacheEngine { get; set; }

        public TileMemoryCache MemoryCache { get; } = new TileMemoryCache();

        /// <summary>Stops serving tiles to other programs; this stand-in serves none.</summary>
        public void DisableTileHost()
        {
        }

        public class TileMemoryCache
        {
            /// <summary>Size of the memory cache of tiles, in megabytes.</summary>
            public int Capacity { get; set; }
        }
    }
}
