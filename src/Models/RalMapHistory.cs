using NetTopologySuite.Geometries;

namespace IoTGeoSpatial.Models;

/// <summary>
/// History copy of a railway row; RalHisId lets the same railway id appear many times, one row per
/// saved version.
/// </summary>
public class RalMapHistory
{
    /// <summary>
    /// Auto primary key, incremental.
    /// </summary>
    public int RalHisId { get; set; }

    /// <summary>
    /// Unique identifier for a railway.
    /// </summary>
    public string RalRalId { get; set; } = null!;

    /// <summary>
    /// Spatial data (line) of a railway.
    /// </summary>
    public MultiLineString Geom { get; set; } = null!;
}
