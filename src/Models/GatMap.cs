using NetTopologySuite.Geometries;

namespace IoTGeoSpatial.Models;

/// <summary>
/// Live gate row of the map layer.
/// </summary>
public class GatMap
{
    /// <summary>
    /// Unique identifier for a gate.
    /// </summary>
    public string GatGatId { get; set; } = null!;

    /// <summary>
    /// Spatial data (polygon) of a gate.
    /// </summary>
    public MultiPolygon Geom { get; set; } = null!;
}
