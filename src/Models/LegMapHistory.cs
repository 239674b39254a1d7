using NetTopologySuite.Geometries;

namespace IoTGeoSpatial.Models;

/// <summary>
/// History copy of a lane edge row; LegHisId lets the same lane edge id appear many times, one row per
/// saved version.
/// </summary>
public class LegMapHistory
{
    /// <summary>
    /// Auto primary key, incremental.
    /// </summary>
    public int LegHisId { get; set; }

    /// <summary>
    /// Unique identifier for a lane edge.
    /// </summary>
    public string LegLegId { get; set; } = null!;

    /// <summary>
    /// Spatial data (line) of a lane edge.
    /// </summary>
    public MultiLineString Geom { get; set; } = null!;
}
