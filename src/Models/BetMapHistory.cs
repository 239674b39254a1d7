using NetTopologySuite.Geometries;

namespace IoTGeoSpatial.Models;

/// <summary>
/// History copy of a berth row; BetHisId lets the same berth id appear many times, one row per
/// saved version.
/// </summary>
public class BetMapHistory
{
    /// <summary>
    /// Auto primary key, incremental.
    /// </summary>
    public int BetHisId { get; set; }

    /// <summary>
    /// Unique identifier for a terminal.
    /// </summary>
    public string BetTmlId { get; set; } = null!;

    /// <summary>
    /// Unique (berth) number inside which this bay is located.
    /// </summary>
    public string BetBetId { get; set; } = null!;

    /// <summary>
    /// Spatial data (line) of a berth.
    /// </summary>
    public MultiLineString Geom { get; set; } = null!;

    /// <summary>
    /// Berth Meter (Starting point). Stores the starting location of the berth line.
    /// </summary>
    public decimal BetBetSt { get; set; }

    /// <summary>
    /// Berth Meter (Ending point). Stores the ending location of the berth line.
    /// </summary>
    public decimal BetBetEn { get; set; }

    /// <summary>
    /// Stores who created the record.
    /// </summary>
    public string BetCreUi { get; set; } = null!;

    /// <summary>
    /// Stores the system time when the record is INSERTED.
    /// </summary>
    public DateTime BetCreDa { get; set; }

    /// <summary>
    /// Stores who did the last update on the record.
    /// </summary>
    public string BetUpdUi { get; set; } = null!;

    /// <summary>
    /// Stores the system time when the record is UPDATED.
    /// </summary>
    public DateTime BetUpdDa { get; set; }

    /// <summary>
    /// Description of the berth.
    /// </summary>
    public string? BetBetDs { get; set; }

    /// <summary>
    /// Stores the Length of a berth.
    /// </summary>
    public double BetBetLe { get; set; }

    /// <summary>
    /// Stores the Angle ().
    /// </summary>
    public decimal? BetBetAn { get; set; }

    /// <summary>
    /// Identifier for an Apron
    /// </summary>
    public string? BetAprId { get; set; }
    /// <summary>
    /// Storres the field mapping(Which field is used for mapping from ops)
    /// </summary>
    public string? BetBetFm { get; set; }
}
