using NetTopologySuite.Geometries;

namespace IoTGeoSpatial.Models;

/// <summary>
/// History copy of a light pole row; LtpHisId lets the same light pole id appear many times, one row per
/// saved version.
/// </summary>
public class LtpMapHistory
{
    /// <summary>
    /// Auto primary key, incremental.
    /// </summary>
    public int LtpHisId { get; set; }

    /// <summary>
    /// Unique identifier for a light pole.
    /// </summary>
    public string LtpLtpId { get; set; } = null!;

    /// <summary>
    /// Spatial data (point) of a light pole.
    /// </summary>
    public Point Geom { get; set; } = null!;
}
