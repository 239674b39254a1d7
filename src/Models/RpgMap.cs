using NetTopologySuite.Geometries;

namespace IoTGeoSpatial.Models;

/// <summary>
/// Live road polygon row of the map layer.
/// </summary>
public class RpgMap
{
    /// <summary>
    /// Unique identifier for a road polygon.
    /// </summary>
    public string RpgRpgId { get; set; } = null!;

    /// <summary>
    /// Spatial data (polygon) of a road polygon.
    /// </summary>
    public MultiPolygon Geom { get; set; } = null!;
}
