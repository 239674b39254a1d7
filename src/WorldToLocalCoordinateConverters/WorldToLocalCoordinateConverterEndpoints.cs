/*
 * Mounts the coordinate conversion routes under one group, each bound to a method of a single
 * stateless handler instance. The converter service is injected into each handler method per
 * request.
 */
using NetTopologySuite.Geometries;

namespace IoTGeoSpatial.WorldToLocalCoordinateConverters
{
    public static class WorldToLocalCoordinateConverterEndpoints
    {
        public static void MapWorldToLocalCoordinateEndpoints(this IEndpointRouteBuilder app)
        {
            var mapGroup = app.MapGroup("api/geospatial-vector-converters")
                    .WithOpenApi().WithTags("GeoSpatial Vector Converters");

            var handler = new WorldToLocalCoordinateConverterEndpointsHandler();

            mapGroup.MapGet("/origin", handler.GetOrigin);
            mapGroup.MapGet("/googlemap-to-unity-coordinate/{googleMapCoordinate}", handler.GetUnityCoordinateByGoogleMap);
            mapGroup.MapGet("/wkt-point-to-unity-coordinate/{wellKnownTextPoint}", handler.GetUnityCoordinateByWktPoint);
            mapGroup.MapGet("/wkt-multilines-to-unity-coordinates/{multiLineStrings}", handler.GetUnityCoordinatesByWktMultiLineStrings);
            mapGroup.MapGet("/wkt-multipolygons-to-unity-coordinates/{multiPolygons}", handler.GetUnityCoordinatesByWktMultiPolygons);
            // Both values bind as floats from the path, and a segment that does not parse as a
            // number gets a 400 response before the handler runs.
            mapGroup.MapGet("/unity-to-googlemap-coordinate/{unityX}/{unityZ}", handler.GetGoogleCoordinateByUnity);
        }
    }
}
