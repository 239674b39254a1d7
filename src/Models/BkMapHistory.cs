using NetTopologySuite.Geometries;

namespace IoTGeoSpatial.Models;

/// <summary>
/// History copy of a block row; BkHisId lets the same block id appear many times, one row per
/// saved version.
/// </summary>
public class BkMapHistory
{
    /// <summary>
    /// Auto primary key, incremental.
    /// </summary>
    public int BkHisId { get; set; }

    /// <summary>
    /// Unique identifier for a block.
    /// </summary>
    public string BkBkId { get; set; } = null!;

    /// <summary>
    /// Spatial data (polygon) of a block.
    /// </summary>
    public MultiPolygon Geom { get; set; } = null!;
}
