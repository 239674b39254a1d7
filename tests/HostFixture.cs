using IoTGeoSpatial.Models;
using Microsoft.AspNetCore.Hosting;
using Microsoft.AspNetCore.Mvc.Testing;
using Microsoft.Extensions.DependencyInjection;
using NetTopologySuite.Geometries;
using NetTopologySuite.IO;

namespace IoTGeoSpatial.Tests;

/// <summary>
/// Runs the example host on the test database "geospatial_test" of the local server, made anew
/// for each run, with a few rows around the origin that the example's appsettings.json names.
/// </summary>
public class HostFixture : WebApplicationFactory<Program>
{
    public const string Origin = "1.2644,103.8223";
    public const double Heading = 30;

    // A point 0.001 degrees north of the origin lies 111.32 m away: with the heading of 30 degrees
    // that is x = 111.32 sin 30 and z = 111.32 cos 30.
    public const string North = "POINT (103.8223 1.2654)";
    public const float NorthX = 55.66f, NorthZ = 96.41f;

    public HostFixture()
    {
        using var scope = Services.CreateScope();
        var context = scope.ServiceProvider.GetRequiredService<IoTGeoSpatialContext>();
        context.Database.EnsureDeleted();
        context.Database.EnsureCreated();

        var polygon = (MultiPolygon)Wkt("MULTIPOLYGON (((103.8223 1.2644, 103.8233 1.2644, 103.8223 1.2654, 103.8223 1.2644)))");
        var line = (MultiLineString)Wkt("MULTILINESTRING ((103.8223 1.2644, 103.8223 1.2654))");
        var now = DateTime.UtcNow;
        context.TmlMaps.Add(new TmlMap { TmlTmlId = "T1", TmlTmlNm = "Terminal One", Geom = polygon });
        context.AprMaps.Add(new AprMap { AprAprId = "A1", AprTmlId = "T1", Geom = polygon, AprAprPv = 'Y', AprCreUi = "test", AprUpdUi = "test", AprCreDa = now, AprUpdDa = now });
        context.BkMaps.Add(new BkMap { BkBkId = "B1", Geom = polygon });
        foreach (var bay in new[] { "02", "01" })
            context.BayMaps.Add(new BayMap { BayBkId = "B1", BayBayId = bay, BayTmlId = "T1", Geom = polygon, BayCreUi = "test", BayUpdUi = "test", BayCreDa = now, BayUpdDa = now });
        foreach (var edge in new[] { "L2", "L1", "L3" })
            context.LegMaps.Add(new LegMap { LegLegId = edge, Geom = line });
        context.LegMapVerticesPgrs.Add(new LegMapVerticesPgr { Id = 1, TheGeom = (Point)Wkt(North) });
        context.SaveChanges();
    }

    public static Geometry Wkt(string text) => new WKTReader().Read(text);

    protected override void ConfigureWebHost(IWebHostBuilder builder)
    {
        builder.UseSetting("ConnectionStrings:GeoSpatial", "Host=127.0.0.1;Port=55432;Database=geospatial_test;Username=postgres");
    }
}

[CollectionDefinition("host")]
public class HostCollection : ICollectionFixture<HostFixture>
{
}
