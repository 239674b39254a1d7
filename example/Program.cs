/*
 * Builds the web host, registers the geospatial services from a connection string, an origin
 * coordinate and a heading offset read from configuration, creates any missing layer tables, then
 * maps the vector and coordinate-converter routes behind output caching.
 */
using IoTGeoSpatial;
using IoTGeoSpatial.Models;
using IoTGeoSpatial.Vectors;
using IoTGeoSpatial.WorldToLocalCoordinateConverters;

var builder = WebApplication.CreateBuilder(args);

// GetValue returns 0 when HeadingOffset is absent, while the two string settings pass null on.
builder.Services.AddIoTGeoSpatial(
    builder.Configuration.GetConnectionString("GeoSpatial")!,
    builder.Configuration["GoogleMapCoordinate"]!,
    builder.Configuration.GetValue<double>("HeadingOffset"));

var app = builder.Build();

// Creates the layer tables when they are missing.
using (var scope = app.Services.CreateScope())
{
    scope.ServiceProvider.GetRequiredService<IoTGeoSpatialContext>().Database.EnsureCreated();
}

app.UseOutputCache();
app.MapIoTGeoSpatialVectorEndpoints();
app.MapWorldToLocalCoordinateEndpoints();
app.Run();

public partial class Program;
