namespace IoTGeoSpatial.Models;

/// <summary>
/// Value row; no route reads it, so only its key is mapped.
/// </summary>
public class CovVal
{
    /// <summary>
    /// Auto primary key, incremental.
    /// </summary>
    public int CovCovId { get; set; }
}
