/*
 * Registers the geospatial module in the DI container. It adds an hour-long output-cache policy, a
 * read-only PostgreSQL context with spatial types, JSON converters for geometry values and the
 * three services. The coordinate converter is built once from the configured origin string and
 * heading. The database-bound services are scoped per request, matching the scoped context.
 */
using IoTGeoSpatial.Converters;
using IoTGeoSpatial.Geometries;
using IoTGeoSpatial.Models;
using IoTGeoSpatial.Vectors;
using IoTGeoSpatial.WorldToLocalCoordinateConverters;
using Microsoft.AspNetCore.Http.Json;
using Microsoft.EntityFrameworkCore;
using Npgsql.EntityFrameworkCore.PostgreSQL;

namespace IoTGeoSpatial
{
    public static class IoTGeoSpatialExtension
    {
        /// <summary>
        /// This method registers IoT GeoSpatial services with a dependency injection (IServiceCollection). 
        /// It configures output caching and adds a database context for PostgreSQL, setting up the necessary 
        /// services to manage geospatial data.
        /// </summary>
        /// <param name="services"></param>
        /// <param name="geoSpatialConnectionString"></param>
        /// <param name="googleMapCoordinate"></param>
        /// <param name="headingOffset"></param>
        public static void AddIoTGeoSpatial(this IServiceCollection services, string geoSpatialConnectionString, string googleMapCoordinate, double headingOffset)
        {
            services.AddOutputCache(options =>
            {
                // Endpoints that opt into this policy keep cached responses for one hour, and the
                // two tags let code evict all such entries early by tag.
                options.AddPolicy("RemoveAfterOneHour", policy =>
                {
                    policy
                        .Expire(TimeSpan.FromHours(1))
                        .Tag("GeoSpatial")
                        .Tag("UserInterfacePanels");
                });
            });

            services.AddDbContext<IoTGeoSpatialContext>(options =>
            {
                options.UseNpgsql(geoSpatialConnectionString, npgsqlOptions =>
                {
                    // Maps PostGIS geometry columns to NetTopologySuite types, which the Geometry
                    // property read by the vector service relies on.
                    npgsqlOptions.UseNetTopologySuite();
                });
                // Queries return untracked entities, so changes to loaded objects are not saved
                // unless they are attached to a context again.
                options.UseQueryTrackingBehavior(QueryTrackingBehavior.NoTracking);
            },
            ServiceLifetime.Scoped,
            ServiceLifetime.Scoped
            );

            // These are the minimal API JSON options, so the converters apply to results returned
            // by endpoint handlers, not to MVC controllers.
            services.Configure<JsonOptions>(options =>
            {
                options.SerializerOptions.Converters.Add(new GeometryConverter());
                options.SerializerOptions.Converters.Add(new MultiLineStringConverter());
                options.SerializerOptions.Converters.Add(new MultiPolygonConverter());
                options.SerializerOptions.Converters.Add(new PointConverter());
            });

            services.AddScoped<IIoTGeospatialService, IoTGeoSpatialService>();

            // A singleton fits because the converter holds only values fixed at construction. The
            // origin string is parsed when the service is first resolved, so a malformed origin
            // fails then rather than at startup.
            services.AddSingleton<IWorldToLocalCoordinateConverterService>(serviceProvider =>
            {
                var logger = serviceProvider.GetRequiredService<ILogger<WorldToLocalCoordinateService>>();
                return new WorldToLocalCoordinateService(googleMapCoordinate, headingOffset, logger);
            });

            services.AddScoped<IIoTGeoSpatialVectorService, IoTGeoSpatialVectorService>();
        }

    }
}
