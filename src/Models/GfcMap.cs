using NetTopologySuite.Geometries;

namespace IoTGeoSpatial.Models;

/// <summary>
/// Live geofence row of the map layer.
/// </summary>
public class GfcMap
{
    /// <summary>
    /// Unique identifier for a geofence.
    /// </summary>
    public string GfcGfcId { get; set; } = null!;

    /// <summary>
    /// Name of the geofence.
    /// </summary>
    public string? GfcGfcNm { get; set; }

    /// <summary>
    /// Spatial data (polygon) of a geofence.
    /// </summary>
    public MultiPolygon Geom { get; set; } = null!;
}
