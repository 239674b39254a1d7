using NetTopologySuite.Geometries;

namespace IoTGeoSpatial.Models;

/// <summary>
/// Live building row of the map layer.
/// </summary>
public class BldMap
{
    /// <summary>
    /// Unique identifier for a building.
    /// </summary>
    public string BldBldId { get; set; } = null!;

    /// <summary>
    /// Name of the building.
    /// </summary>
    public string? BldBldNm { get; set; }

    /// <summary>
    /// Spatial data (polygon) of a building.
    /// </summary>
    public MultiPolygon Geom { get; set; } = null!;
}
