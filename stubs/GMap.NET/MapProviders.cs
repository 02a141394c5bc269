// Stand-in for the map providers of the GMap.NET map library (namespace GMap.NET.MapProviders),
// which no package registry serves. Each provider is named only: no tiles are fetched, the map
// draws empty tiles under the areas.
using System.Net;

namespace GMap.NET.MapProviders
{
    public abstract class GMapProvider
    {
        /// <summary>Proxy the tile requests would go through.</summary>
        public static IWebProxy WebProxy { get; set; }

        public abstract string Name { get; }

        public override string ToString() => Name;
    }

    public sealed class OpenStreetMapProvider : GMapProvider
    {
        public static readonly OpenStreetMapProvider Instance = new OpenStreetMapProvider();
        public override string Name => "OpenStreetMap";
    }

    public sealed class BingMapProvider : GMapProvider
    {
        public static readonly BingMapProvider Instance = new BingMapProvider();
        public override string Name => "BingMap";
    }

    public sealed class BingSatelliteMapProvider : GMapProvider
    {
        public static readonly BingSatelliteMapProvider Instance = new BingSatelliteMapProvider();
        public override string Name => "BingSatelliteMap";
    }

    public sealed class BingHybridMapProvider : GMapProvider
    {
        public static readonly BingHybridMapProvider Instance = new BingHybridMapProvider();
        public override string Name => "BingHybridMap";
    }

    public sealed class GoogleMapProvider : GMapProvider
    {
        public static readonly GoogleMapProvider Instance = new GoogleMapProvider();
        public override string Name => "GoogleMap";
    }

    public sealed class GoogleSatelliteMapProvider : GMapProvider
    {
        public static readonly GoogleSatelliteMapProvider Instance = new GoogleSatelliteMapProvider();
        public override string Name => "GoogleSatelliteMap";
    }

    public sealed class GoogleHybridMapProvider : GMapProvider
    {
        public static readonly GoogleHybridMapProvider Instance = new GoogleHybridMapProvider();
        public override string Name => "GoogleHybridMap";
    }

    public sealed class GoogleTerrainMapProvider : GMapProvider
    {
        public static readonly GoogleTerrainMapProvider Instance = new GoogleTerrainMapProvider();
        public override string Name => "GoogleTerrainMap";
    }

    public sealed class OviMapProvider : GMapProvider
    {
        public static readonly OviMapProvider Instance = new OviMapProvider();
        public override string Name => "OviMap";
    }

    public sealed class OviSatelliteMapProvider : GMapProvider
    {
        public static readonly OviSatelliteMapProvider Instance = new OviSatelliteMapProvider();
        public override string Name => "OviSatelliteMap";
    }

    public sealed class OviHybridMapProvider : GMapProvider
    {
        public static readonly OviHybridMapProvider Instance = new OviHybridMapProvider();
        public override string Name => "OviHybridMap";
    }

    public sealed class OviTerrainMapProvider : GMapProvider
    {
        public static readonly OviTerrainMapProvider Instance = new OviTerrainMapProvider();
        public override string Name => "OviTerrainMap";
    }
}
