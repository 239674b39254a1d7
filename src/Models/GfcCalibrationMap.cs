namespace IoTGeoSpatial.Models;

/// <summary>
/// Geofence calibration row; no route reads it, so only its key is mapped.
/// </summary>
public class GfcCalibrationMap
{
    /// <summary>
    /// Auto primary key, incremental.
    /// </summary>
    public int GcmGcmId { get; set; }
}
