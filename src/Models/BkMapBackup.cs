using NetTopologySuite.Geometries;

namespace IoTGeoSpatial.Models;

/// <summary>
/// Backup copy of a block row, with the columns of BkMap.
/// </summary>
public class BkMapBackup
{
    /// <summary>
    /// Unique identifier for a block.
    /// </summary>
    public string BkBkId { get; set; } = null!;

    /// <summary>
    /// Spatial data (polygon) of a block.
    /// </summary>
    public MultiPolygon Geom { get; set; } = null!;
}
