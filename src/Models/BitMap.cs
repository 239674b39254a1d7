using NetTopologySuite.Geometries;

namespace IoTGeoSpatial.Models;

/// <summary>
/// Live bit row of the map layer.
/// </summary>
public class BitMap
{
    /// <summary>
    /// Unique identifier for a bit.
    /// </summary>
    public string BitBitId { get; set; } = null!;

    /// <summary>
    /// Spatial data (point) of a bit.
    /// </summary>
    public Point Geom { get; set; } = null!;
}
