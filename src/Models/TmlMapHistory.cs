using NetTopologySuite.Geometries;

namespace IoTGeoSpatial.Models;

/// <summary>
/// History copy of a terminal row; TmlHisId lets the same terminal id appear many times, one row per
/// saved version.
/// </summary>
public class TmlMapHistory
{
    /// <summary>
    /// Auto primary key, incremental.
    /// </summary>
    public int TmlHisId { get; set; }

    /// <summary>
    /// Unique identifier for a terminal.
    /// </summary>
    public string TmlTmlId { get; set; } = null!;

    /// <summary>
    /// Name of the terminal.
    /// </summary>
    public string? TmlTmlNm { get; set; }

    /// <summary>
    /// Spatial data (polygon) of a terminal.
    /// </summary>
    public MultiPolygon Geom { get; set; } = null!;
}
