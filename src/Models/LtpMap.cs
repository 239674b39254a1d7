using NetTopologySuite.Geometries;

namespace IoTGeoSpatial.Models;

/// <summary>
/// Live light pole row of the map layer.
/// </summary>
public class LtpMap
{
    /// <summary>
    /// Unique identifier for a light pole.
    /// </summary>
    public string LtpLtpId { get; set; } = null!;

    /// <summary>
    /// Spatial data (point) of a light pole.
    /// </summary>
    public Point Geom { get; set; } = null!;
}
