using NetTopologySuite.Geometries;

namespace IoTGeoSpatial.Models;

/// <summary>
/// History copy of a geofence row; GfcHisId lets the same geofence id appear many times, one row per
/// saved version.
/// </summary>
public class GfcMapHistory
{
    /// <summary>
    /// Auto primary key, incremental.
    /// </summary>
    public int GfcHisId { get; set; }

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
