using NetTopologySuite.Geometries;

namespace IoTGeoSpatial.Models;

/// <summary>
/// Live lane edge row of the map layer.
/// </summary>
public class LegMap
{
    /// <summary>
    /// Unique identifier for a lane edge.
    /// </summary>
    public string LegLegId { get; set; } = null!;

    /// <summary>
    /// Spatial data (line) of a lane edge.
    /// </summary>
    public MultiLineString Geom { get; set; } = null!;
}
