using NetTopologySuite.Geometries;

namespace IoTGeoSpatial.Models;

/// <summary>
/// Vertex of the lane edge routing network.
/// </summary>
public class LegMapVerticesPgr
{
    /// <summary>
    /// Unique identifier for a vertex.
    /// </summary>
    public long Id { get; set; }

    /// <summary>
    /// Spatial data (point) of a vertex.
    /// </summary>
    public Point TheGeom { get; set; } = null!;
}
