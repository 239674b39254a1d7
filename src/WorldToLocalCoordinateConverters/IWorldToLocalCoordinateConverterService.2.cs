using NetTopologySuite.Geometries;

namespace IoTGeoSpatial.WorldToLocalCoordinateConverters;

/// <summary>
/// Maps world coordinates to a local x/z plane around an origin and back.
/// </summary>
internal interface IWorldToLocalCoordinateConverterService
{
    (string, double?) GetOrigin();

    (float? x, float? z) ConvertGoogleMapToLocal(string googleMapCoordinate);

    (float? x, float? z) ConvertWellKnowTextPointToLocal(string wktPoint);

    /// <summary>
    /// Flattens every vertex of all lines into one sequence, dropping line boundaries.
    /// </summary>
    IEnumerable<(float x, float z)> ConvertWellKnowTextMultiLineStringsToLocals(string wktMultiLineStrings);

    /// <summary>
    /// Polygon vertices are likewise flattened into one sequence.
    /// </summary>
    IEnumerable<(float x, float z)> ConvertWellKnowTextMultiPolygonsToLocals(string wktMultiPolygons);

    IEnumerable<(float x, float z)> ProcessGeometry(Geometry geometry);

    (double? lat, double? lng) ConvertLocalToWorld(float localX, float localZ);
}
