using NetTopologySuite.Geometries;

namespace IoTGeoSpatial.Models;

/// <summary>
/// History copy of a yard row; YrdHisId lets the same yard id appear many times, one row per
/// saved version.
/// </summary>
public class YrdMapHistory
{
    /// <summary>
    /// Auto primary key, incremental.
    /// </summary>
    public int YrdHisId { get; set; }

    /// <summary>
    /// Unique identifier for a yard.
    /// </summary>
    public int YrdYrdId { get; set; }

    /// <summary>
    /// Spatial data (polygon) of a yard.
    /// </summary>
    public MultiPolygon Geom { get; set; } = null!;
}
