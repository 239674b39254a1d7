namespace IoTGeoSpatial.Models;

/// <summary>
/// History copy of a GcoTbl row, one row per saved version.
/// </summary>
public class GcoTblHistory
{
    /// <summary>
    /// Auto primary key, incremental.
    /// </summary>
    public int GcoHisId { get; set; }

    /// <summary>
    /// Identifier of the GcoTbl row.
    /// </summary>
    public int GcoGcoId { get; set; }
}
