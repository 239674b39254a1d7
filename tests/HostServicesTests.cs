/*
 * Checks two services taken from the shared test host. The JSON serializer options must write
 * NetTopologySuite geometries as WKT strings and read them back. The geospatial service's page
 * number argument chooses between returning every row and returning one page.
 */
using System.Text.Json;
using IoTGeoSpatial.Geometries;
using IoTGeoSpatial.Models;
using Microsoft.AspNetCore.Http.Json;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Options;
using NetTopologySuite.Geometries;

namespace IoTGeoSpatial.Tests;

[Collection("host")]
public class HostServicesTests(HostFixture host)
{
    /// <summary>
    /// Mixes specific geometry types with the general Geometry type so that both kinds of property
    /// are round-tripped; property names come out in camelCase, as the expected JSON shows.
    /// </summary>
    public record Shapes(Point? Point, MultiLineString? Lines, MultiPolygon? Polygons, Geometry? Geometry);

    [Fact]
    public void JsonOptions_CarryGeometriesAsWkt()
    {
        var options = host.Services.GetRequiredService<IOptions<JsonOptions>>().Value.SerializerOptions;
        var shapes = new Shapes(
            (Point)HostFixture.Wkt("POINT (1 2)"),
            (MultiLineString)HostFixture.Wkt("MULTILINESTRING ((1 2, 3 4))"),
            null,
            HostFixture.Wkt("POLYGON ((0 0, 1 0, 0 1, 0 0))"));

        var json = JsonSerializer.Serialize(shapes, options);
        Assert.Equal("""{"point":"POINT (1 2)","lines":"MULTILINESTRING ((1 2, 3 4))","polygons":null,"geometry":"POLYGON ((0 0, 1 0, 0 1, 0 0))"}""", json);

        // Swaps the only null token for a WKT multipolygon so that the Polygons property is also
        // read from a string.
        var read = JsonSerializer.Deserialize<Shapes>(json.Replace("null", "\"MULTIPOLYGON (((0 0, 1 0, 0 1, 0 0)))\""), options)!;
        Assert.Equal(shapes.Point, read.Point);
        Assert.Equal(shapes.Lines, read.Lines);
        Assert.Equal(shapes.Geometry, read.Geometry);
        Assert.Equal(1, read.Polygons!.NumGeometries);
        Assert.Null(JsonSerializer.Deserialize<Shapes>("""{"point":null}""", options)!.Point);
        // A number where a geometry is expected must fail rather than yield null.
        Assert.Throws<JsonException>(() => JsonSerializer.Deserialize<Shapes>("""{"geometry":1}""", options));
    }

    [Fact]
    public async Task GeospatialService_GivesAllRowsOrOnePage()
    {
        using var scope = host.Services.CreateScope();
        var service = scope.ServiceProvider.GetRequiredService<IIoTGeospatialService>();

        // A null page number returns all three edges even though the page size is 2.
        var all = await service.GetEntitiesAsync<LegMap>(CancellationToken.None, null, 2);
        Assert.Equal(["L1", "L2", "L3"], all.Select(edge => edge.LegLegId).Order());

        var page = await service.GetEntitiesAsync<BayMap>(CancellationToken.None, 1, 2);
        Assert.Equal("02", Assert.Single(page).BayBayId);
    }
}
