using NetTopologySuite.Geometries;

namespace IoTGeoSpatial.Models;

/// <summary>
/// History copy of a parking row; PrkHisId lets the same parking id appear many times, one row per
/// saved version.
/// </summary>
public class PrkMapHistory
{
    /// <summary>
    /// Auto primary key, incremental.
    /// </summary>
    public int PrkHisId { get; set; }

    /// <summary>
    /// Unique identifier for a parking.
    /// </summary>
    public string PrkPrkId { get; set; } = null!;

    /// <summary>
    /// Spatial data (polygon) of a parking.
    /// </summary>
    public MultiPolygon Geom { get; set; } = null!;
}
