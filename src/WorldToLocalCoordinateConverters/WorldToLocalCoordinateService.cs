/*
 * Converts between latitude/longitude and a flat local x/z frame in metres, centred on a
 * configured origin and rotated by a heading. Every forward path, whether from a "lat,lng" string,
 * a WKT point or a geometry's vertices, ends in ConvertGPSToLocal, an equirectangular
 * approximation scaled at the origin latitude. ConvertLocalToWorld undoes the same rotation and
 * scaling. The origin and rotation terms are fixed in the constructor and shared by all calls.
 */
using NetTopologySuite.Geometries;
using NetTopologySuite.IO;

namespace IoTGeoSpatial.WorldToLocalCoordinateConverters
{
    internal class WorldToLocalCoordinateService : IWorldToLocalCoordinateConverterService
    {
        private readonly double earthRadius = 6378137.0; // Radius of the Earth in meters
        private readonly string origin;
        private readonly double originLatitude;
        private readonly double originLongitude;
        private readonly double heading;
        private readonly double cosAngle;
        private readonly double sinAngle;
        private readonly ILogger<WorldToLocalCoordinateService> logger;

        public WorldToLocalCoordinateService(string origin, double heading, ILogger<WorldToLocalCoordinateService> logger)
        {
            this.logger = logger;
            this.origin = origin;
            this.heading = heading;
            // The negated heading sets the rotation: with heading 90, cos is 0 and sin is -1, so a
            // point 10 m north of the origin maps to x = 10, z = 0.
            double angleInRadians = -heading * (Math.PI / 180);
            this.cosAngle = Math.Cos(angleInRadians);
            this.sinAngle = Math.Sin(angleInRadians);

            // origin must be two comma-separated numbers, latitude first, parsed with the current
            // culture; a null origin gives 0, 0.
            var gpsComponents = origin?.Split(",");
            this.originLatitude = double.Parse(gpsComponents?[0] ?? "0");
            this.originLongitude = double.Parse(gpsComponents?[1] ?? "0");
        }

        public (string, double?) GetOrigin() => (origin, heading);

        public (float? unityX, float? unityZ) ConvertGoogleMapToLocal(string googleMapCoordinate)
        {
            try
            {
                // Any exception from splitting or parsing, such as text without a comma, is logged
                // and turned into a pair of nulls.
                var googleMap = googleMapCoordinate?.Split(",");

                double latitude = double.Parse(googleMap?[0] ?? "0");
                double longitude = double.Parse(googleMap?[1] ?? "0");

                return ConvertGPSToLocal(latitude, longitude);
            }
            catch (Exception exception)
            {
                logger.LogError(exception.Message);
                return default;
            }
        }

        public (double? googleLat, double? googleLng) ConvertLocalToWorld(float localX, float localZ)
        {
            // Perform the transformations in reverse order to convert back to GPS coordinates
            double x = localX * cosAngle + localZ * sinAngle;
            // x is the east distance in metres, from the transpose of the forward rotation. y is
            // the north distance turned into degrees by dividing by metres per degree, about
            // 111319.5 at this radius.
            double y = (-localX * sinAngle + localZ * cosAngle) / (earthRadius * (Math.PI / 180));

            // Convert the east distance to degrees, adjusted for the origin latitude
            double longitude = x / (earthRadius * (Math.PI / 180) * Math.Cos(originLatitude * (Math.PI / 180)));
            double originalLatitude = originLatitude + y;
            double originalLongitude = originLongitude + longitude;

            return (googleLat: originalLatitude, googleLng: originalLongitude);
        }

        public (float? unityX, float? unityZ) ConvertWellKnowTextPointToLocal(string wktPoint)
        {
            if (string.IsNullOrWhiteSpace(wktPoint))
            {
                logger.LogError("Wrong well know text format.");
                return default;
            }

            try
            {
                // Parse WKT point
                var reader = new WKTReader();
                var geometry = reader.Read(wktPoint);
                // WKT gives longitude as X and latitude as Y; any other geometry type returns a
                // pair of nulls.
                if (geometry is not Point newPoint)
                    return default;

                double longitude = newPoint.X;
                double latitude = newPoint.Y;

                return ConvertGPSToLocal(latitude, longitude);
            }
            catch (ParseException exception)
            {
                logger.LogError(exception.Message);
                return default;
            }
        }

        public IEnumerable<(float unityX, float unityZ)>? ConvertWellKnowTextMultiLineStringsToLocals(string wktMultiLineStrings)
        {
            if (string.IsNullOrWhiteSpace(wktMultiLineStrings))
            {
                logger.LogError("Wrong well know text format.");
                // Blank text returns an empty sequence, whereas unparsable text or a different
                // geometry type returns null, so callers can tell the two cases apart.
                return Enumerable.Empty<(float, float)>();
            }

            try
            {
                // Parse WKT multi line string
                var reader = new WKTReader();
                var geometry = reader.Read(wktMultiLineStrings);
                if (geometry is not MultiLineString)
                    return default;

                return ProcessGeometry(geometry);
            }
            catch (ParseException exception)
            {
                logger.LogError(exception.Message);
                return default;
            }
        }

        public IEnumerable<(float unityX, float unityZ)>? ConvertWellKnowTextMultiPolygonsToLocals(string wktMultiPolygons)
        {
            if (string.IsNullOrWhiteSpace(wktMultiPolygons))
            {
                logger.LogError("Wrong well know text format.");
                // Same split as the multi-line method: blank text gives an empty sequence, while
                // bad text or a non-multipolygon gives null.
                return Enumerable.Empty<(float, float)>();
            }

            try
            {
                // Parse WKT multi polygon
                var reader = new WKTReader();
                var geometry = reader.Read(wktMultiPolygons);
                if (geometry is not MultiPolygon)
                    return default;

                return ProcessGeometry(geometry);
            }
            catch (ParseException exception)
            {
                logger.LogError(exception.Message);
                return default;
            }
        }

        public IEnumerable<(float unityX, float unityZ)> ProcessGeometry(Geometry geometry)
        {
            List<(float unityX, float unityZ)> points = new();
            // Coordinates flattens every vertex of every part in order, so a polygon ring
            // contributes its closing vertex twice and holes follow their shell.
            foreach (var coordinate in geometry.Coordinates)
            {
                var longitude = coordinate.X;
                var latitude = coordinate.Y;

                var point = ConvertGPSToLocal(latitude, longitude);

                points.Add(point);
            }
            return points;
        }

        private (float unityX, float unityZ) ConvertGPSToLocal(double latitude, double longitude)
        {
            // Convert latitude and longitude differences to distances
            double latDiff = latitude - originLatitude;
            double longDiff = longitude - originLongitude;
            // One degree of latitude is about 111319.5 m at this radius, so 0.001 degrees north
            // gives about 111.3 m.
            double latDistance = latDiff * (MathF.PI / 180) * earthRadius;
            // East distance shrinks with the cosine of the origin latitude: at 60 degrees, a
            // degree of longitude is about 55660 m. The approximation holds best close to the
            // origin.
            double longDistance = longDiff * (MathF.PI / 180) * earthRadius * MathF.Cos((float)(originLatitude * MathF.PI / 180));

            // Apply the conversion using the angle
            double x = longDistance * cosAngle - latDistance * sinAngle;
            double z = longDistance * sinAngle + latDistance * cosAngle;

            // Narrowing to float keeps roughly seven significant digits of each distance.
            return ((float)x, (float)z);
        }
    }
}
