/*
 * Stores a MultiPolygon in JSON as a single WKT string, and JSON null stands for a missing
 * geometry. Read parses the string form that Write emits. Neither method keeps state between
 * calls.
 */
using NetTopologySuite.Geometries;
using NetTopologySuite.IO;
using System;
using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;

namespace IoTGeoSpatial.Converters;
internal class MultiPolygonConverter : JsonConverter<MultiPolygon>
{
    public override MultiPolygon Read(ref Utf8JsonReader reader, Type typeToConvert, JsonSerializerOptions options)
    {
        if (reader.TokenType == JsonTokenType.Null)
        {
            return null;
        }
        if (reader.TokenType == JsonTokenType.String)
        {
            var wktReader = new WKTReader();
            string wktString = reader.GetString()!;
            // If the WKT parses to a different geometry, for example a single POLYGON, the as cast
            // returns null and no error is raised.
            return wktReader.Read(wktString) as MultiPolygon;
        }
        // Any token other than null or a string is rejected here.
        throw new JsonException("Invalid token type for MultiPolygon");
    }

    public override void Write(Utf8JsonWriter writer, MultiPolygon value, JsonSerializerOptions options)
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
