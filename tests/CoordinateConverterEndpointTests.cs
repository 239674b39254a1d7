/*
 * Exercises the coordinate-converter routes over HTTP against the shared seeded host. Two helpers
 * fetch a route under one base path and assert either OK or NotFound. Each test then checks the
 * converted Unity x and z values against the expected ones. Malformed input, or input of the wrong
 * geometry type, is expected to give 404.
 */
using System.Net;
using System.Net.Http.Json;
using System.Text.Json;

namespace IoTGeoSpatial.Tests;

/// <summary>
/// Every test class in the "host" collection shares one HostFixture, and so one seeded database.
/// </summary>
[Collection("host")]
public class CoordinateConverterEndpointTests(HostFixture host)
{
    private readonly HttpClient client = host.CreateClient();

    private async Task<JsonElement> Get(string route)
    {
        var response = await client.GetAsync("api/geospatial-vector-converters/" + route);
        Assert.Equal(HttpStatusCode.OK, response.StatusCode);
        return await response.Content.ReadFromJsonAsync<JsonElement>();
    }

    private async Task AssertNotFound(string route)
    {
        var response = await client.GetAsync("api/geospatial-vector-converters/" + route);
        Assert.Equal(HttpStatusCode.NotFound, response.StatusCode);
    }

    /// <summary>
    /// Compares within 0.01, so an expected 55.66 accepts any value from 55.65 to 55.67.
    /// </summary>
    private static void AssertUnity(JsonElement point, float x, float z)
    {
        Assert.Equal(x, point.GetProperty("unityX").GetSingle(), 0.01f);
        Assert.Equal(z, point.GetProperty("unityZ").GetSingle(), 0.01f);
    }

    [Fact]
    public async Task Origin_IsTheConfiguredOriginAndHeading()
    {
        var origin = await Get("origin");

        Assert.Equal(HostFixture.Origin, origin.GetProperty("origin").GetString());
        Assert.Equal(HostFixture.Heading, origin.GetProperty("heading").GetDouble());
    }

    [Fact]
    public async Task GoogleMapCoordinate_IsTurnedByTheHeadingAroundTheOrigin()
    {
        // The origin itself maps to (0, 0), and a point 0.001 degrees north maps to the rotated
        // offset (55.66, 96.41).
        AssertUnity(await Get("googlemap-to-unity-coordinate/" + Uri.EscapeDataString(HostFixture.Origin)), 0, 0);
        AssertUnity(await Get("googlemap-to-unity-coordinate/" + Uri.EscapeDataString("1.2654,103.8223")), HostFixture.NorthX, HostFixture.NorthZ);
        // A coordinate that does not parse gives 404, not 400.
        await AssertNotFound("googlemap-to-unity-coordinate/north");
    }

    [Fact]
    public async Task WktPoint_ReadsLongitudeFirst_AndRefusesOtherGeometries()
    {
        // WKT puts longitude first, so POINT (103.8223 1.2654) is the same place as
        // "1.2654,103.8223" above.
        AssertUnity(await Get("wkt-point-to-unity-coordinate/" + Uri.EscapeDataString(HostFixture.North)), HostFixture.NorthX, HostFixture.NorthZ);
        // A line, or a truncated point, on this route gives 404.
        await AssertNotFound("wkt-point-to-unity-coordinate/" + Uri.EscapeDataString("LINESTRING (103.8223 1.2644, 103.8223 1.2654)"));
        await AssertNotFound("wkt-point-to-unity-coordinate/" + Uri.EscapeDataString("POINT (103.8223"));
    }

    [Fact]
    public async Task WktMultiLines_GiveEveryVertexInOrder()
    {
        // Two lines of two vertices each flatten into four points, with the shared vertex repeated
        // rather than merged.
        var points = await Get("wkt-multilines-to-unity-coordinates/" + Uri.EscapeDataString("MULTILINESTRING ((103.8223 1.2644, 103.8223 1.2654), (103.8223 1.2654, 103.8223 1.2644))"));

        Assert.Equal(4, points.GetArrayLength());
        AssertUnity(points[0], 0, 0);
        AssertUnity(points[1], HostFixture.NorthX, HostFixture.NorthZ);
        AssertUnity(points[2], HostFixture.NorthX, HostFixture.NorthZ);
        AssertUnity(points[3], 0, 0);
        // A multipolygon or unterminated text on this route gives 404.
        await AssertNotFound("wkt-multilines-to-unity-coordinates/" + Uri.EscapeDataString("MULTIPOLYGON (((0 0, 1 0, 0 1, 0 0)))"));
        await AssertNotFound("wkt-multilines-to-unity-coordinates/" + Uri.EscapeDataString("MULTILINESTRING ((0 0,"));
    }

    [Fact]
    public async Task WktMultiPolygons_GiveEveryVertexInOrder()
    {
        var points = await Get("wkt-multipolygons-to-unity-coordinates/" + Uri.EscapeDataString("MULTIPOLYGON (((103.8223 1.2644, 103.8223 1.2654, 103.8233 1.2644, 103.8223 1.2644)))"));

        // The ring's closing vertex is kept, so a three-corner triangle gives four points.
        Assert.Equal(4, points.GetArrayLength());
        AssertUnity(points[1], HostFixture.NorthX, HostFixture.NorthZ);
        AssertUnity(points[3], 0, 0);
        // A plain POLYGON is refused, since only MULTIPOLYGON is accepted here.
        await AssertNotFound("wkt-multipolygons-to-unity-coordinates/" + Uri.EscapeDataString("POLYGON ((0 0, 1 0, 0 1, 0 0))"));
        await AssertNotFound("wkt-multipolygons-to-unity-coordinates/polygon");
    }

    [Fact]
    public async Task UnityCoordinate_IsTurnedBackToTheGoogleMapCoordinate()
    {
        var world = await Get($"unity-to-googlemap-coordinate/{HostFixture.NorthX}/{HostFixture.NorthZ}");

        // googleCoordinate reads "lat, lng", so splitting on ", " puts latitude at index 0.
        var latLng = world.GetProperty("googleCoordinate").GetString()!.Split(", ").Select(double.Parse).ToArray();
        Assert.Equal(1.2654, latLng[0], 0.000001);
        Assert.Equal(103.8223, latLng[1], 0.000001);
        // wktPoint must carry the same two values in longitude-latitude order.
        Assert.Equal($"POINT ({latLng[1]} {latLng[0]})", world.GetProperty("wktPoint").GetString());
    }
}
