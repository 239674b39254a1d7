using NetTopologySuite.Geometries;

namespace IoTGeoSpatial.Models;

/// <summary>
/// History copy of an apron row; AprHisId lets the same apron id appear many times, one row per
/// saved version.
/// </summary>
public class AprMapHistory
{
    /// <summary>
    /// Auto primary key, incremental.
    /// </summary>
    public int AprHisId { get; set; }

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

}
