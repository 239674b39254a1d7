namespace IoTGeoSpatial.Models;

/// <summary>
/// Group row; no route reads it, so only its key is mapped.
/// </summary>
public class CogGrp
{
    /// <summary>
    /// Auto primary key, incremental.
    /// </summary>
    public int CogCogId { get; set; }
}
