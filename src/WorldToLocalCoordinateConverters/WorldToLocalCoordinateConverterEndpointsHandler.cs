/*
 * Turns each converter call into an HTTP result: 404 when the converter signals failure with a
 * null value, and 200 with the coordinates otherwise.
 */
namespace IoTGeoSpatial.WorldToLocalCoordinateConverters
{
    internal class WorldToLocalCoordinateConverterEndpointsHandler
    {
        public IResult GetOrigin(IWorldToLocalCoordinateConverterService service)
        {
            var (origin, heading) = service.GetOrigin();
            // heading is never null from the shown service, so this branch depends on whether an
            // origin string was configured.
            if(origin == null || !heading.HasValue)
                return TypedResults.NotFound();

            return TypedResults.Ok(new { origin, heading });
        }

        public IResult GetUnityCoordinateByGoogleMap(string googleMapCoordinate, IWorldToLocalCoordinateConverterService service)
        {
            var (unityX, unityZ) = service.ConvertGoogleMapToLocal(googleMapCoordinate);
            if(!unityX.HasValue || !unityZ.HasValue)
                return TypedResults.NotFound();

            return TypedResults.Ok(new { unityX, unityZ });
        }

        public IResult GetUnityCoordinateByWktPoint(string wellKnownTextPoint, IWorldToLocalCoordinateConverterService service)
        {
            var (unityX, unityZ) = service.ConvertWellKnowTextPointToLocal(wellKnownTextPoint);
            if(!unityX.HasValue || !unityZ.HasValue)
                return TypedResults.NotFound();

            return TypedResults.Ok(new { unityX, unityZ });
        }

        public IResult GetUnityCoordinatesByWktMultiLineStrings(string multiLineStrings, IWorldToLocalCoordinateConverterService service)
        {
            var multiLines = service.ConvertWellKnowTextMultiLineStringsToLocals(multiLineStrings);
            // Null here means unparsable or non-multiline text. Blank text yields an empty
            // sequence instead, which returns 200 with an empty array.
            if(multiLines == null)
                return TypedResults.NotFound();

            return TypedResults.Ok(multiLines?.Select(_ => new { _.unityX, _.unityZ }));
        }

        public IResult GetUnityCoordinatesByWktMultiPolygons(string multiPolygons, IWorldToLocalCoordinateConverterService service)
        {
            var polygonPoints = service.ConvertWellKnowTextMultiPolygonsToLocals(multiPolygons);
            if (polygonPoints == null)
                return TypedResults.NotFound();

            return TypedResults.Ok(polygonPoints?.Select(_ => new { _.unityX, _.unityZ }));
        }

        public IResult GetGoogleCoordinateByUnity(float unityX, float unityZ, IWorldToLocalCoordinateConverterService service)
        {
            var (googleLat, googleLng) = service.ConvertLocalToWorld(unityX, unityZ);
            // ConvertLocalToWorld in the shown service always returns values, so this branch is
            // not reached with it.
            if(!googleLat.HasValue || !googleLng.HasValue)
                return TypedResults.NotFound();

            // The two outputs use different orders: the map string puts latitude first, while WKT
            // puts longitude first as x, e.g. "51.5, -0.1" and "POINT (-0.1 51.5)".
            return TypedResults.Ok(new { googleCoordinate = $"{googleLat}, {googleLng}", wktPoint = $"POINT ({googleLng} {googleLat})" });
        }
    }
}
