using NetTopologySuite.Geometries;

namespace IoTGeoSpatial.Models;

/// <summary>
/// Live terminal row of the map layer.
/// </summary>
public class TmlMap
{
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
