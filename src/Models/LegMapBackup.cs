using NetTopologySuite.Geometries;

namespace IoTGeoSpatial.Models;

/// <summary>
/// Backup copy of a lane edge row, with the columns of LegMap.
/// </summary>
public class LegMapBackup
{
    /// <summary>
    /// Unique identifier for a lane edge.
    /// </summary>
    public string LegLegId { get; set; } = null!;

    /// <summary>
    /// Spatial data (line) of a lane edge.
    /// </summary>
    public MultiLineString Geom { get; set; } = null!;
}
