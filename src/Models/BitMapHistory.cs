using NetTopologySuite.Geometries;

namespace IoTGeoSpatial.Models;

/// <summary>
/// History copy of a bit row; BitHisId lets the same bit id appear many times, one row per
/// saved version.
/// </summary>
public class BitMapHistory
{
    /// <summary>
    /// Auto primary key, incremental.
    /// </summary>
    public int BitHisId { get; set; }

    /// <summary>
    /// Unique identifier for a bit.
    /// </summary>
    public string BitBitId { get; set; } = null!;

    /// <summary>
    /// Spatial data (point) of a bit.
    /// </summary>
    public Point Geom { get; set; } = null!;
}
