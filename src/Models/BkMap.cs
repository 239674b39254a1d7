using NetTopologySuite.Geometries;

namespace IoTGeoSpatial.Models;

/// <summary>
/// Live block row of the map layer.
/// </summary>
public class BkMap
{
    /// <summary>
    /// Unique identifier for a block.
    /// </summary>
    public string BkBkId { get; set; } = null!;

    /// <summary>
    /// Spatial data (polygon) of a block.
    /// </summary>
    public MultiPolygon Geom { get; set; } = null!;
}
