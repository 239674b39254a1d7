using NetTopologySuite.Geometries;

namespace IoTGeoSpatial.Models;

/// <summary>
/// Live road center line row of the map layer.
/// </summary>
public class RclMap
{
    /// <summary>
    /// Unique identifier for a road center line.
    /// </summary>
    public string RclRclId { get; set; } = null!;

    /// <summary>
    /// Spatial data (line) of a road center line.
    /// </summary>
    public MultiLineString Geom { get; set; } = null!;
}
