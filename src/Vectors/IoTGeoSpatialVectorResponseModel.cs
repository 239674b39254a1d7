/*
 * Shape returned for each feature: an optional id and name plus a list of X/Z points, with no Y
 * value.
 */
namespace IoTGeoSpatial.Vectors;
internal class IoTGeoSpatialVectorResponseModel
{
    public string? Id
    {
        get; set;
    }
    public string? Name
    {
        get; set;
    }
    public List<Position> Positions { get; set; } = new List<Position>();
}

internal class Position
{
    public float? X
    {
        get; set;
    }
    public float? Z
    {
        get; set;
    }
}
