/*
 * Registers the read-only vector API. Each GET route under api/geospatial-vectors is bound to one
 * method of a single shared handler. That method asks the vector service for one map entity type
 * and answers 200 with the records, or 404 when the service returns null. Every GET response goes
 * through output caching under the RemoveAfterOneHour policy, so repeats are served from cache
 * until it expires or until POST z-evictcache evicts entries tagged GeoSpatial. The service and
 * cancellation token are supplied per request by minimal-API parameter binding.
 */
using IoTGeoSpatial.Models;

using Microsoft.AspNetCore.Http.HttpResults;
using Microsoft.AspNetCore.OutputCaching;

using NetTopologySuite.Geometries;

namespace IoTGeoSpatial.Vectors;
/// <summary>
/// This class is static because extension methods must live in a static class; the method is called
/// on the app's route builder during startup.
/// </summary>
public static class IoTGeoSpatialVectorEndpoint
    {
        public static void MapIoTGeoSpatialVectorEndpoints(this IEndpointRouteBuilder app)
        {
            // Every route below inherits this prefix, the OpenAPI metadata and the tag, so /aprons
            // is served at api/geospatial-vectors/aprons.
            RouteGroupBuilder ioTGeoSpatialVectorEndpoints = app.MapGroup("api/geospatial-vectors").WithOpenApi().WithTags("GeoSpatial Vectors");

            // One handler instance is created here and shared by all requests; it has no fields,
            // so per-request data reaches it only through method parameters.
            IoTGeoSpatialVectorEndpointsHandler ioTGeoSpatialVectorEndpointHandler = new();

            // The policy name must match a policy registered with the output cache services.
            _ = ioTGeoSpatialVectorEndpoints.MapGet("/aprons", ioTGeoSpatialVectorEndpointHandler.GetApronAsync).CacheOutput("RemoveAfterOneHour");
            // pageSize and pageNumber bind from the query string, e.g.
            // /bays?pageSize=50&pageNumber=2; the default cache key includes the query, so each
            // page is cached separately.
            _ = ioTGeoSpatialVectorEndpoints.MapGet("/bays", ioTGeoSpatialVectorEndpointHandler.GetBaysAsync).CacheOutput("RemoveAfterOneHour");
            _ = ioTGeoSpatialVectorEndpoints.MapGet("/berths", ioTGeoSpatialVectorEndpointHandler.GetBerthsAsync).CacheOutput("RemoveAfterOneHour");
            _ = ioTGeoSpatialVectorEndpoints.MapGet("/bits", ioTGeoSpatialVectorEndpointHandler.GetBitsAsync).CacheOutput("RemoveAfterOneHour");
            _ = ioTGeoSpatialVectorEndpoints.MapGet("/blocks", ioTGeoSpatialVectorEndpointHandler.GetBlocksAsync).CacheOutput("RemoveAfterOneHour");
            _ = ioTGeoSpatialVectorEndpoints.MapGet("/buildings", ioTGeoSpatialVectorEndpointHandler.GetBuildingsAsync).CacheOutput("RemoveAfterOneHour");
            _ = ioTGeoSpatialVectorEndpoints.MapGet("/fences", ioTGeoSpatialVectorEndpointHandler.GetFencesAsync).CacheOutput("RemoveAfterOneHour");
            _ = ioTGeoSpatialVectorEndpoints.MapGet("/gates", ioTGeoSpatialVectorEndpointHandler.GetGatesAsync).CacheOutput("RemoveAfterOneHour");
            _ = ioTGeoSpatialVectorEndpoints.MapGet("/geofences", ioTGeoSpatialVectorEndpointHandler.GetGeoFencesAsync).CacheOutput("RemoveAfterOneHour");
            _ = ioTGeoSpatialVectorEndpoints.MapGet("/hinterlands", ioTGeoSpatialVectorEndpointHandler.GetHinterLandsAsync).CacheOutput("RemoveAfterOneHour");
            _ = ioTGeoSpatialVectorEndpoints.MapGet("/laneedges", ioTGeoSpatialVectorEndpointHandler.GetLaneEdgesAsync).CacheOutput("RemoveAfterOneHour");
            _ = ioTGeoSpatialVectorEndpoints.MapGet("/lanevertices", ioTGeoSpatialVectorEndpointHandler.GetLaneEdgeVerticesAsync).CacheOutput("RemoveAfterOneHour");
            _ = ioTGeoSpatialVectorEndpoints.MapGet("/lightpoles", ioTGeoSpatialVectorEndpointHandler.GetLightPolesAsync).CacheOutput("RemoveAfterOneHour");
            _ = ioTGeoSpatialVectorEndpoints.MapGet("/parkings", ioTGeoSpatialVectorEndpointHandler.GetParkingsAsync).CacheOutput("RemoveAfterOneHour");
            _ = ioTGeoSpatialVectorEndpoints.MapGet("/railways", ioTGeoSpatialVectorEndpointHandler.GetRailwaysAsync).CacheOutput("RemoveAfterOneHour");
            _ = ioTGeoSpatialVectorEndpoints.MapGet("/roadcenterlines", ioTGeoSpatialVectorEndpointHandler.GetRoadCenterLinesAsync).CacheOutput("RemoveAfterOneHour");
            _ = ioTGeoSpatialVectorEndpoints.MapGet("/roadcentervertices", ioTGeoSpatialVectorEndpointHandler.GetRoadCenterlineVerticesAsync).CacheOutput("RemoveAfterOneHour");
            _ = ioTGeoSpatialVectorEndpoints.MapGet("/rfids", ioTGeoSpatialVectorEndpointHandler.GetRfidsAsync).CacheOutput("RemoveAfterOneHour");
            _ = ioTGeoSpatialVectorEndpoints.MapGet("/roadpolygons", ioTGeoSpatialVectorEndpointHandler.GetRoadPolygonsAsync).CacheOutput("RemoveAfterOneHour");
            _ = ioTGeoSpatialVectorEndpoints.MapGet("/terminals", ioTGeoSpatialVectorEndpointHandler.GetTerminalsAsync).CacheOutput("RemoveAfterOneHour");
            _ = ioTGeoSpatialVectorEndpoints.MapGet("/yards", ioTGeoSpatialVectorEndpointHandler.GetYardsAsync).CacheOutput("RemoveAfterOneHour");
            // Unlike the other routes this one is synchronous, yet its result is cached the same
            // way.
            _ = ioTGeoSpatialVectorEndpoints.MapGet("/tablecolumns", ioTGeoSpatialVectorEndpointHandler.GetTableColumns).CacheOutput("RemoveAfterOneHour");

            // API for cache eviction
            _ = ioTGeoSpatialVectorEndpoints.MapPost("/z-evictcache", ioTGeoSpatialVectorEndpointHandler.PostCacheEviction);
        }
    }
internal class IoTGeoSpatialVectorModel
{
}
