using NetTopologySuite.Geometries;

namespace IoTGeoSpatial.Models;

/// <summary>
/// History copy of a building row; BldHisId lets the same building id appear many times, one row per
/// saved version.
/// </summary>
public class BldMapHistory
{
    /// <summary>
    /// Auto primary key, incremental.
    /// </summary>
    public int BldHisId { get; set; }

    /// <summary>
    /// Unique identifier for a building.
    /// </summary>
    public string BldBldId { get; set; } = null!;

    /// <summary>
    /// Name of the building.
    /// </summary>
    public string? BldBldNm { get; set; }

    /// <summary>
    /// Spatial data (polygon) of a building.
    /// </summary>
    public MultiPolygon Geom { get; set; } = null!;
}
