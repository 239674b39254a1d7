/*
 * Stores a Point in JSON as a single WKT string, such as POINT (1 2), and reads it back. JSON null
 * means no point in both directions. Each call creates a new WKT reader or writer.
 */
using NetTopologySuite.Geometries;
using NetTopologySuite.IO;
using System;
using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;

namespace IoTGeoSpatial.Converters;
internal class PointConverter : JsonConverter<Point>
{
    public override Point Read(ref Utf8JsonReader reader, Type typeToConvert, JsonSerializerOptions options)
    {
        if (reader.TokenType == JsonTokenType.Null)
        {
            return null;
        }
        if (reader.TokenType == JsonTokenType.String)
        {
            var wktReader = new WKTReader();
            string wktString = reader.GetString()!;
            // Text that holds another geometry type, such as LINESTRING, gives null through the as
            // cast instead of an error.
            return wktReader.Read(wktString) as Point;
        }
        // Objects, arrays and numbers are not accepted.
        throw new JsonException("Invalid token type for Point");
    }

    public override void Write(Utf8JsonWriter writer, Point value, JsonSerializerOptions options)
    {
        if (value is null)
        {
            writer.WriteNullValue();
            return;
        }

        var wktWriter = new WKTWriter();
        string wktString = wktWriter.Write(value);
        writer.WriteStringValue(wktString);
    }
}
