using NetTopologySuite.Geometries;

namespace IoTGeoSpatial.Models;

/// <summary>
/// History copy of a bay row; BayHisId is the key so one bay can have many stored versions, and its
/// fields match BayMap so snapshots copy across one to one.
/// </summary>
public class BayMapHistory
{
    /// <summary>
    /// Primary Key.
    /// </summary>
    public int BayHisId { get; set; }

    /// <summary>
    /// Unique identifier for a terminal.
    /// </summary>
    public string BayTmlId { get; set; } = null!;

    /// <summary>
    /// Unique (block) number inside which this bay is located.
    /// </summary>
    public string BayBkId { get; set; } = null!;

    /// <summary>
    /// Unique identifier for a bay.
    /// </summary>
    public string BayBayId { get; set; } = null!;

    /// <summary>
    /// Spatial Data of a bay.
    /// </summary>
    public MultiPolygon Geom { get; set; } = null!;

    /// <summary>
    /// Comment about a bay.
    /// </summary>
    public string? BayBayCo { get; set; }

    /// <summary>
    /// Reserved check for a bay.
    /// </summary>
    public decimal BayBayRs { get; set; }

    /// <summary>
    /// Temporary Marine check for a bay.
    /// </summary>
    public decimal BayBayTm { get; set; }

    /// <summary>
    /// Temporary Dry Yard check for a bay.
    /// </summary>
    public decimal BayBayTd { get; set; }

    /// <summary>
    /// Power Availability in a bay (P = for partial, L = for Listing, F = for Available full).
    /// </summary>
    public char? BayBayRl { get; set; }

    /// <summary>
    /// Stores who created the record.
    /// </summary>
    public string BayCreUi { get; set; } = null!;

    /// <summary>
    /// Stores the system time when the record is INSERTED.
    /// </summary>
    public DateTime BayCreDa { get; set; }

    /// <summary>
    /// Stores who did the last update on the record.
    /// </summary>
    public string BayUpdUi { get; set; } = null!;

    /// <summary>
    /// Stores the system time when the record is UPDATED.
    /// </summary>
    public DateTime BayUpdDa { get; set; }

    /// <summary>
    /// Description of the bay.
    /// </summary>
    public string? BayBayDs { get; set; }

    /// <summary>
    /// Stores the Area of a bay.
    /// </summary>
    public double BayBayAr { get; set; }

    /// <summary>
    /// Reefer Availability in a bay (positive value of D)
    /// </summary>
        public decimal BayBayRe { get; set; }

    /// <summary>
    /// Unique identifier for a Yard
    /// </summary>
    public int BayYrdId { get; set; }

    /// <summary>
    /// Bay Name.
    /// </summary>
    public string? BayBayNm { get; set; }

    /// <summary>
    /// BaySector Name.
    /// </summary>
    public string? BayBaySn { get; set; }

    /// <summary>
    /// BayEquipment Type.
    /// </summary>
    public string? BayBayEn { get; set; }
}
