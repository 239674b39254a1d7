using NetTopologySuite.Geometries;

namespace IoTGeoSpatial.Models;

/// <summary>
/// Live railway row of the map layer.
/// </summary>
public class RalMap
{
    /// <summary>
    /// Unique identifier for a railway.
    /// </summary>
    public string RalRalId { get; set; } = null!;

    /// <summary>
    /// Spatial data (line) of a railway.
    /// </summary>
    public MultiLineString Geom { get; set; } = null!;
}
