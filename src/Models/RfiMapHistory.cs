using NetTopologySuite.Geometries;

namespace IoTGeoSpatial.Models;

/// <summary>
/// History copy of a RFID tag row; RfiHisId lets the same RFID tag id appear many times, one row per
/// saved version.
/// </summary>
public class RfiMapHistory
{
    /// <summary>
    /// Auto primary key, incremental.
    /// </summary>
    public int RfiHisId { get; set; }

    /// <summary>
    /// Unique identifier for a RFID tag.
    /// </summary>
    public string RfiRfiId { get; set; } = null!;

    /// <summary>
    /// Spatial data (point) of a RFID tag.
    /// </summary>
    public Point Geom { get; set; } = null!;
}
