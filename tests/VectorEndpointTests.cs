/*
 * Drives the geospatial vector HTTP routes through the test host's client and inspects the raw
 * JSON. Layer routes give an id, a name and positions whose x and z match the fixture's converted
 * north reference. Paged routes use one-based page numbers over id order. The fences route serves
 * cached data until the eviction route is posted. The table-columns route lists each mapped
 * class's columns.
 */
using System.Net.Http.Json;
using System.Text.Json;
using IoTGeoSpatial.Models;
using Microsoft.Extensions.DependencyInjection;
using NetTopologySuite.Geometries;

namespace IoTGeoSpatial.Tests;

/// <summary>
/// Shares one HostFixture with the other host tests, and the row added by the fences test stays in
/// that shared database.
/// </summary>
[Collection("host")]
public class VectorEndpointTests(HostFixture host)
{
    private readonly HttpClient client = host.CreateClient();

    private Task<JsonElement> Get(string route) => client.GetFromJsonAsync<JsonElement>("api/geospatial-vectors/" + route);

    /// <summary>
    /// Collects each item's id in response order, so callers either compare exact page order or
    /// sort first.
    /// </summary>
    private static string[] Ids(JsonElement items) => items.EnumerateArray().Select(item => item.GetProperty("id").GetString()!).ToArray();

    [Fact]
    public async Task LayerRoutes_GiveIdsNamesAndConvertedPositions()
    {
        var aprons = await Get("aprons");
        var apron = Assert.Single(aprons.EnumerateArray());
        Assert.Equal("A1", apron.GetProperty("id").GetString());
        Assert.Equal("", apron.GetProperty("name").GetString());
        // The third position of the apron is the one expected at the fixture's north reference,
        // within 0.01.
        var corner = apron.GetProperty("positions")[2];
        Assert.Equal(HostFixture.NorthX, corner.GetProperty("x").GetSingle(), 0.01f);
        Assert.Equal(HostFixture.NorthZ, corner.GetProperty("z").GetSingle(), 0.01f);

        Assert.Equal(["B101", "B102"], Ids(await Get("bays")).Order());

        var terminal = Assert.Single((await Get("terminals")).EnumerateArray());
        Assert.Equal("Terminal One", terminal.GetProperty("name").GetString());
        Assert.Equal(4, terminal.GetProperty("positions").GetArrayLength());

        var vertex = Assert.Single((await Get("lanevertices")).EnumerateArray());
        Assert.Equal("1", vertex.GetProperty("id").GetString());
        Assert.Equal(HostFixture.NorthZ, vertex.GetProperty("positions")[0].GetProperty("z").GetSingle(), 0.01f);
    }

    [Fact]
    public async Task PagedRoutes_ReturnThePageAskedFor_InIdOrder()
    {
        Assert.Equal(["L1", "L2"], Ids(await Get("laneedges?pageSize=2&pageNumber=1")));
        Assert.Equal(["L3"], Ids(await Get("laneedges?pageSize=2&pageNumber=2")));
        Assert.Equal(["B102"], Ids(await Get("bays?pageSize=1&pageNumber=2")));
        // A page beyond the single lane vertex gives an empty array, not an error.
        Assert.Empty(Ids(await Get("lanevertices?pageSize=1&pageNumber=2")));
    }

    [Fact]
    public async Task CachedRoute_ShowsNewRowsOnlyAfterEviction()
    {
        Assert.Empty(Ids(await Get("fences")));

        using (var scope = host.Services.CreateScope())
        {
            var context = scope.ServiceProvider.GetRequiredService<IoTGeoSpatialContext>();
            context.FenMaps.Add(new FenMap { FenFenId = "F1", Geom = (MultiLineString)HostFixture.Wkt("MULTILINESTRING ((103.8223 1.2644, 103.8223 1.2654))") });
            await context.SaveChangesAsync();
        }
        // Still empty: the response is served from cache although F1 is now stored.
        Assert.Empty(Ids(await Get("fences")));

        var eviction = await client.PostAsync("api/geospatial-vectors/z-evictcache", null);
        Assert.Equal("\"Cache Evicted...\"", await eviction.Content.ReadAsStringAsync());
        Assert.Equal(["F1"], Ids(await Get("fences")));
    }

    [Fact]
    public async Task TableColumns_ListMappedClassesWithoutHistories()
    {
        var tables = await Get("tablecolumns");

        var columns = tables.GetProperty("TmlMap").EnumerateArray().Select(column => column.GetString());
        Assert.Equal(["Geom", "TmlTmlId", "TmlTmlNm"], columns.Order());
        // Every key is a class name, and none may contain History.
        Assert.DoesNotContain(tables.EnumerateObject(), table => table.Name.Contains("History"));
    }
}
