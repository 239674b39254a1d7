namespace IoTGeoSpatial.Models;

/// <summary>
/// Table row; no route reads it, so only its key is mapped.
/// </summary>
public class GcoTbl
{
    /// <summary>
    /// Auto primary key, incremental.
    /// </summary>
    public int GcoGcoId { get; set; }
}
