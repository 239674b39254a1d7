/*
 * Stores a MultiLineString in JSON as one string of WKT text and reads it back from that form.
 * JSON null stands for no geometry in both directions. Each call creates its own WKT reader or
 * writer, so no state is shared between calls.
 */
using NetTopologySuite.Geometries;
using NetTopologySuite.IO;
using System;
using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;

namespace IoTGeoSpatial.Converters;
internal class MultiLineStringConverter : JsonConverter<MultiLineString>
{
    public override MultiLineString Read(ref Utf8JsonReader reader, Type typeToConvert, JsonSerializerOptions options)
    {
        if (reader.TokenType == JsonTokenType.Null)
        {
            return null;
        }
        if (reader.TokenType == JsonTokenType.String)
        {
            var wktReader = new WKTReader();
            string wktString = reader.GetString()!;
            // The as cast gives null instead of throwing when the text parses to another geometry
            // type, such as a POINT.
            return wktReader.Read(wktString) as MultiLineString;
        }
        // Numbers, booleans, arrays and objects all end here.
        throw new JsonException("Invalid token type for MultiLineString");
    }

    public override void Write(Utf8JsonWriter writer, MultiLineString value, JsonSerializerOptions options)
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
