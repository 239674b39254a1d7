using NetTopologySuite.Geometries;

namespace IoTGeoSpatial.Models;

/// <summary>
/// Live yard row of the map layer.
/// </summary>
public class YrdMap
{
    /// <summary>
    /// Unique identifier for a yard.
    /// </summary>
    public int YrdYrdId { get; set; }

    /// <summary>
    /// Spatial data (polygon) of a yard.
    /// </summary>
    public MultiPolygon Geom { get; set; } = null!;
}
