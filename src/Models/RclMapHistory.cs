using NetTopologySuite.Geometries;

namespace IoTGeoSpatial.Models;

/// <summary>
/// History copy of a road center line row; RclHisId lets the same road center line id appear many times, one row per
/// saved version.
/// </summary>
public class RclMapHistory
{
    /// <summary>
    /// Auto primary key, incremental.
    /// </summary>
    public int RclHisId { get; set; }

    /// <summary>
    /// Unique identifier for a road center line.
    /// </summary>
    public string RclRclId { get; set; } = null!;

    /// <summary>
    /// Spatial data (line) of a road center line.
    /// </summary>
    public MultiLineString Geom { get; set; } = null!;
}
