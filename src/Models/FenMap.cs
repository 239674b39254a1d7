using NetTopologySuite.Geometries;

namespace IoTGeoSpatial.Models;

/// <summary>
/// Live fence row of the map layer.
/// </summary>
public class FenMap
{
    /// <summary>
    /// Unique identifier for a fence.
    /// </summary>
    public string FenFenId { get; set; } = null!;

    /// <summary>
    /// Spatial data (line) of a fence.
    /// </summary>
    public MultiLineString Geom { get; set; } = null!;
}
