using NetTopologySuite.Geometries;

namespace IoTGeoSpatial.Models;

/// <summary>
/// Bay row; a bay belongs to a block by BayBkId and to a yard by BayYrdId, and the route keys it by
/// block id then bay id.
/// </summary>
public class BayMap
{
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

    /// <summary>
    /// Nullable navigation to the owning block; it is null unless loaded, despite the null!
    /// default.
    /// </summary>
    public virtual BkMap? BkMap { get; set; } = null!;
}
