using NetTopologySuite.Geometries;

namespace IoTGeoSpatial.Models;

/// <summary>
/// History copy of a road polygon row; RpgHisId lets the same road polygon id appear many times, one row per
/// saved version.
/// </summary>
public class RpgMapHistory
{
    /// <summary>
    /// Auto primary key, incremental.
    /// </summary>
    public int RpgHisId { get; set; }

    /// <summary>
    /// Unique identifier for a road polygon.
    /// </summary>
    public string RpgRpgId { get; set; } = null!;

    /// <summary>
    /// Spatial data (polygon) of a road polygon.
    /// </summary>
    public MultiPolygon Geom { get; set; } = null!;
}
