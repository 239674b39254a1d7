using NetTopologySuite.Geometries;

namespace IoTGeoSpatial.Models;

/// <summary>
/// History copy of a fence row; FenHisId lets the same fence id appear many times, one row per
/// saved version.
/// </summary>
public class FenMapHistory
{
    /// <summary>
    /// Auto primary key, incremental.
    /// </summary>
    public int FenHisId { get; set; }

    /// <summary>
    /// Unique identifier for a fence.
    /// </summary>
    public string FenFenId { get; set; } = null!;

    /// <summary>
    /// Spatial data (line) of a fence.
    /// </summary>
    public MultiLineString Geom { get; set; } = null!;
}
