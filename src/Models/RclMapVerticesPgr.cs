using NetTopologySuite.Geometries;

namespace IoTGeoSpatial.Models;

/// <summary>
/// Vertex of the road center line routing network.
/// </summary>
public class RclMapVerticesPgr
{
    /// <summary>
    /// Unique identifier for a vertex.
    /// </summary>
    public long Id { get; set; }

    /// <summary>
    /// Spatial data (point) of a vertex.
    /// </summary>
    public Point TheGeoms { get; set; } = null!;
}
