using NetTopologySuite.Geometries;

namespace IoTGeoSpatial.Models;

/// <summary>
/// History copy of a hinterland row; HtlHisId lets the same hinterland id appear many times, one row per
/// saved version.
/// </summary>
public class HtlMapHistory
{
    /// <summary>
    /// Auto primary key, incremental.
    /// </summary>
    public int HtlHisId { get; set; }

    /// <summary>
    /// Unique identifier for a hinterland.
    /// </summary>
    public string HtlHtlId { get; set; } = null!;

    /// <summary>
    /// Spatial data (polygon) of a hinterland.
    /// </summary>
    public MultiPolygon Geom { get; set; } = null!;
}
