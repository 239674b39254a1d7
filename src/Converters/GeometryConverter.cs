using NetTopologySuite.Geometries;
using NetTopologySuite.IO;
using System;
using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;

namespace IoTGeoSpatial.Converters;
/// <summary>
/// Same WKT-string scheme as the other geometry converters, for values typed as the Geometry base
/// class; any geometry type reads back.
/// </summary>
internal class GeometryConverter : JsonConverter<Geometry>
{
    public override Geometry Read(ref Utf8JsonReader reader, Type typeToConvert, JsonSerializerOptions options)
    {
        if (reader.TokenType == JsonTokenType.Null)
        {
            return null;
        }
        if (reader.TokenType == JsonTokenType.String)
        {
            var wktReader = new WKTReader();
            string wktString = reader.GetString()!;
            return wktReader.Read(wktString);
        }
        // Any token other than null or string is rejected.
        throw new JsonException("Invalid token type for Geometry");
    }

    public override void Write(Utf8JsonWriter writer, Geometry value, JsonSerializerOptions options)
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
