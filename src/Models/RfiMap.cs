using NetTopologySuite.Geometries;

namespace IoTGeoSpatial.Models;

/// <summary>
/// Live RFID tag row of the map layer.
/// </summary>
public class RfiMap
{
    /// <summary>
    /// Unique identifier for a RFID tag.
    /// </summary>
    public string RfiRfiId { get; set; } = null!;

    /// <summary>
    /// Spatial data (point) of a RFID tag.
    /// </summary>
    public Point Geom { get; set; } = null!;
}
