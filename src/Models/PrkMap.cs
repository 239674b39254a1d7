using NetTopologySuite.Geometries;

namespace IoTGeoSpatial.Models;

/// <summary>
/// Live parking row of the map layer.
/// </summary>
public class PrkMap
{
    /// <summary>
    /// Unique identifier for a parking.
    /// </summary>
    public string PrkPrkId { get; set; } = null!;

    /// <summary>
    /// Spatial data (polygon) of a parking.
    /// </summary>
    public MultiPolygon Geom { get; set; } = null!;
}
