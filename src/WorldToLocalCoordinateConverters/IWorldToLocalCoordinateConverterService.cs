using NetTopologySuite.Geometries;

namespace IoTGeoSpatial.WorldToLocalCoordinateConverters
{
    /// <summary>
    /// Maps world coordinates to a local x/z plane around an origin and back.
    /// Converts between latitude/longitude and the rotated local metric frame. Nullable results
    /// signal a failed conversion, and the WKT list methods return null for bad input.
    /// </summary>
    public interface IWorldToLocalCoordinateConverterService
    {
        (string, double?) GetOrigin();

        (float? unityX, float? unityZ) ConvertGoogleMapToLocal(string googleMapCoordinate);

        (double? googleLat, double? googleLng) ConvertLocalToWorld(float localX, float localZ);

        (float? unityX, float? unityZ) ConvertWellKnowTextPointToLocal(string wktPoint);

        /// <summary>
        /// Flattens every vertex of all lines into one sequence, dropping line boundaries.
        /// </summary>
        IEnumerable<(float unityX, float unityZ)>? ConvertWellKnowTextMultiLineStringsToLocals(string wktMultiLineStrings);

        /// <summary>
        /// Polygon vertices are likewise flattened into one sequence.
        /// </summary>
        IEnumerable<(float unityX, float unityZ)>? ConvertWellKnowTextMultiPolygonsToLocals(string wktMultiPolygons);

        /// <summary>
        /// Takes an already parsed geometry; coordinates must be X = longitude and Y = latitude.
        /// </summary>
        IEnumerable<(float unityX, float unityZ)> ProcessGeometry(Geometry geometry);
    }
}
