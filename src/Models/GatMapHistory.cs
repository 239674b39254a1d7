using NetTopologySuite.Geometries;

namespace IoTGeoSpatial.Models;

/// <summary>
/// History copy of a gate row; GatHisId lets the same gate id appear many times, one row per
/// saved version.
/// </summary>
public class GatMapHistory
{
    /// <summary>
    /// Auto primary key, incremental.
    /// </summary>
    public int GatHisId { get; set; }

    /// <summary>
    /// Unique identifier for a gate.
    /// </summary>
    public string GatGatId { get; set; } = null!;

    /// <summary>
    /// Spatial data (polygon) of a gate.
    /// </summary>
    public MultiPolygon Geom { get; set; } = null!;
}
