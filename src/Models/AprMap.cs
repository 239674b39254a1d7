using NetTopologySuite.Geometries;

namespace IoTGeoSpatial.Models;

/// <summary>
/// Live apron row, tied to a terminal and owning the berths placed on it.
/// </summary>
public class AprMap
{
    /// <summary>
    /// Unique identifier for a terminal.
    /// </summary>
    public string AprTmlId { get; set; } = null!;

    /// <summary>
    /// Unique identifier for a apron.
    /// </summary>
    public string AprAprId { get; set; } = null!;

    /// <summary>
    /// Spatial data (polygon) of a apron.
    /// </summary>
    public MultiPolygon Geom { get; set; } = null!;

    /// <summary>
    /// Defines whether the data is published or not (Y = published / N = not published).
    /// </summary>
    public char AprAprPv { get; set; }

    /// <summary>
    /// Stores who created the record.
    /// </summary>
    public string AprCreUi { get; set; } = null!;

    /// <summary>
    /// Stores the system time when the record is INSERTED.
    /// </summary>
    public DateTime AprCreDa { get; set; }

    /// <summary>
    /// Stores who did the last update on the record.
    /// </summary>
    public string AprUpdUi { get; set; } = null!;

    /// <summary>
    /// Stores the system time when the record is UPDATED.
    /// </summary>
    public DateTime AprUpdDa { get; set; }

    /// <summary>
    /// Description of the apron.
    /// </summary>
    public string? AprAprDs { get; set; }

    /// <summary>
    /// Stores the Area of a apron.
    /// </summary>
    public double AprAprAr { get; set; }

    /// <summary>
    /// Storres the field mapping(Which field is used for mapping from ops)
    /// </summary>
    public string? AprAprFm { get; set; }

    /// <summary>
    /// Navigation to the owning terminal via AprTmlId; the null! default only satisfies the
    /// compiler, so the value is null unless the terminal is loaded.
    /// </summary>
    public virtual TmlMap AprTml { get; set; } = null!;

    /// <summary>
    /// Starts as an empty list so callers can add berths without a null check.
    /// </summary>
    public virtual ICollection<BetMap> BetMaps { get; set; } = new List<BetMap>();
}
