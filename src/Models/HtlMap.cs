using NetTopologySuite.Geometries;

namespace IoTGeoSpatial.Models;

/// <summary>
/// Live hinterland row of the map layer.
/// </summary>
public class HtlMap
{
    /// <summary>
    /// Unique identifier for a hinterland.
    /// </summary>
    public string HtlHtlId { get; set; } = null!;

    /// <summary>
    /// Spatial data (polygon) of a hinterland.
    /// </summary>
    public MultiPolygon Geom { get; set; } = null!;
}
