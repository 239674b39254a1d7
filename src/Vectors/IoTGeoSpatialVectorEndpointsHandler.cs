using IoTGeoSpatial.Models;

using Microsoft.AspNetCore.OutputCaching;

namespace IoTGeoSpatial.Vectors;

/// <summary>
/// Maps each route to one entity type with its id, optional secondary id, optional name and
/// geometry property names, then hands the query to the vector service.
/// </summary>
internal class IoTGeoSpatialVectorEndpointsHandler
{
    /// <summary>
    /// The column names are passed as strings, so renaming an entity property silently breaks its
    /// route unless the literal is changed with it. Paging is applied only when the caller passes
    /// values.
    /// </summary>
    public async Task<IResult> HandleRequestAsync<TEntity>(string primaryId, string? secondaryId, string? name, string geom, int? pageSize, int? pageNumber, IIoTGeoSpatialVectorService service,  CancellationToken token) where TEntity : class
    {
        IEnumerable<IoTGeoSpatialVectorResponseModel> resultRecords = await service.GetVectors<TEntity>(primaryId, secondaryId, name, geom, token, pageSize, pageNumber);
        // A null list becomes 404, while an empty list is still 200 with an empty array.
        return resultRecords is null ? Results.NotFound() : Results.Ok(resultRecords);

    }

    public IResult GetTableColumns(IIoTGeoSpatialVectorService service, CancellationToken cancellationToken)
    {
        var tableColumns = service.GetTableColumns();
        return tableColumns is null ? Results.NotFound() : Results.Ok(tableColumns);
    }

    /// <summary>
    /// Retrieves the apron data asynchronously.
    /// </summary>
    /// <param name="service">The IoTGeoSpatialVectorService instance.</param>
    /// <param name="cancellationToken">The cancellation token.</param>
    /// <returns>The IResult representing the success or failure of the operation.</returns>
    public async Task<IResult> GetApronAsync(IIoTGeoSpatialVectorService service, CancellationToken cancellationToken)
    {
        // Aprons have no secondary id or name column, so both stay null and the list is never
        // paged.
        return await HandleRequestAsync<AprMap>("AprAprId", null, null, nameof(AprMap.Geom), null, null, service, cancellationToken);

    }

    /// <summary>
    /// Retrieves the bays asynchronously.
    /// </summary>
    /// <param name="service">The IIoTGeoSpatialVectorService instance.</param>
    /// <param name="cancellationToken">The cancellation token.</param>
    /// <returns>A Task representing the asynchronous operation, with a result of type IResult.</returns>
    public async Task<IResult> GetBaysAsync(int? pageSize, int? pageNumber,IIoTGeoSpatialVectorService service, CancellationToken cancellationToken)
    {
        // Bays are identified by the block id first and the bay id second.
        return await HandleRequestAsync<BayMap>("BayBkId", "BayBayId", null, nameof(BayMap.Geom), pageSize, pageNumber, service, cancellationToken);
    }

    /// <summary>
    /// Retrieves the berths asynchronously.
    /// </summary>
    /// <param name="service">The IIoTGeoSpatialVectorService instance.</param>
    /// <param name="cancellationToken">The cancellation token.</param>
    /// <returns>A Task representing the asynchronous operation, with an IResult as the result.</returns>
    public async Task<IResult> GetBerthsAsync(IIoTGeoSpatialVectorService service, CancellationToken cancellationToken)
    {
        return await HandleRequestAsync<BetMap>("BetBetId", null, null, nameof(BetMap.Geom), null, null, service, cancellationToken);
    }

    /// <summary>
    /// Retrieves the bits asynchronously.
    /// </summary>
    /// <param name="service">The IIoTGeoSpatialVectorService instance.</param>
    /// <param name="cancellationToken">The cancellation token.</param>
    /// <returns>A Task representing the asynchronous operation, with an IResult as the result.</returns>
    public async Task<IResult> GetBitsAsync(IIoTGeoSpatialVectorService service, CancellationToken cancellationToken)
    {
        return await HandleRequestAsync<BitMap>("BitBitId", null, null, nameof(BitMap.Geom), null, null, service, cancellationToken);

    }

    /// <summary>
    /// Retrieves the blocks asynchronously.
    /// </summary>
    /// <param name="service">The IoTGeoSpatial vector service.</param>
    /// <param name="cancellationToken">The cancellation token.</param>
    /// <returns>A task representing the asynchronous operation, with an IResult as the result.</returns>
    public async Task<IResult> GetBlocksAsync(IIoTGeoSpatialVectorService service, CancellationToken cancellationToken)
    {
        return await HandleRequestAsync<BkMap>("BkBkId", null, null, nameof(BkMap.Geom), null, null, service, cancellationToken);

    }

    /// <summary>
    /// Retrieves the buildings asynchronously.
    /// </summary>
    /// <param name="service">The IIoTGeoSpatialVectorService instance.</param>
    /// <param name="cancellationToken">The cancellation token.</param>
    /// <returns>A Task representing the asynchronous operation, with an IResult object as the result.</returns>
    public async Task<IResult> GetBuildingsAsync(IIoTGeoSpatialVectorService service, CancellationToken cancellationToken)
    {
        // Buildings pass a name column so each response item carries a Name as well as an Id.
        return await HandleRequestAsync<BldMap>("BldBldId", null, nameof(BldMap.BldBldNm), nameof(BldMap.Geom), null, null, service, cancellationToken);

    }

    /// <summary>
    /// Retrieves the fences asynchronously.
    /// </summary>
    /// <param name="service">The IIoTGeoSpatialVectorService instance.</param>
    /// <param name="cancellationToken">The cancellation token.</param>
    /// <returns>An asynchronous task that returns the result of retrieving the fences.</returns>
    public async Task<IResult> GetFencesAsync(IIoTGeoSpatialVectorService service, CancellationToken cancellationToken)
    {
        return await HandleRequestAsync<FenMap>("FenFenId", null, null, nameof(FenMap.Geom), null, null, service, cancellationToken);

    }

    /// <summary>
    /// Retrieves the gates asynchronously.
    /// </summary>
    /// <param name="service">The IIoTGeoSpatialVectorService instance.</param>
    /// <param name="cancellationToken">The cancellation token.</param>
    /// <returns>A Task representing the asynchronous operation, with an IResult as the result.</returns>
    public async Task<IResult> GetGatesAsync(IIoTGeoSpatialVectorService service, CancellationToken cancellationToken)
    {
        return await HandleRequestAsync<GatMap>("GatGatId", null, null, nameof(GatMap.Geom), null, null, service, cancellationToken);

    }

    /// <summary>
    /// Retrieves the geo fences asynchronously.
    /// </summary>
    /// <param name="service">The IIoTGeoSpatialVectorService instance.</param>
    /// <param name="cancellationToken">The cancellation token.</param>
    /// <returns>An asynchronous task that returns the result of retrieving the geo fences.</returns>
    public async Task<IResult> GetGeoFencesAsync(IIoTGeoSpatialVectorService service, CancellationToken cancellationToken)
    {
        return await HandleRequestAsync<GfcMap>("GfcGfcId", null, nameof(GfcMap.GfcGfcNm), nameof(GfcMap.Geom), null, null, service, cancellationToken);
    }

    /// <summary>
    /// Retrieves the hinterlands asynchronously.
    /// </summary>
    /// <param name="service">The IIoTGeoSpatialVectorService instance.</param>
    /// <param name="cancellationToken">The cancellation token.</param>
    /// <returns>An asynchronous task that returns the result of the operation.</returns>
    public async Task<IResult> GetHinterLandsAsync(IIoTGeoSpatialVectorService service, CancellationToken cancellationToken)
    {
        return await HandleRequestAsync<HtlMap>("HtlHtlId", null, null, nameof(HtlMap.Geom), null, null, service, cancellationToken);

    }

    /// <summary>
    /// Retrieves the lane edges asynchronously.
    /// </summary>
    /// <param name="service">The IIoTGeoSpatialVectorService instance.</param>
    /// <param name="cancellationToken">The CancellationToken used to cancel the operation.</param>
    /// <returns>A Task representing the asynchronous operation, with an IResult object as the result.</returns>
    public async Task<IResult> GetLaneEdgesAsync(int? pageSize, int? pageNumber, IIoTGeoSpatialVectorService service, CancellationToken cancellationToken)
    {
        return await HandleRequestAsync<LegMap>("LegLegId", null, null, nameof(LegMap.Geom), pageSize, pageNumber, service, cancellationToken);

    }

    /// <summary>
    /// Retrieves the lane edge vertices asynchronously.
    /// </summary>
    /// <param name="service">The IIoTGeoSpatialVectorService instance.</param>
    /// <param name="cancellationToken">The CancellationToken used to cancel the operation.</param>
    /// <returns>A Task representing the asynchronous operation, with an IResult object as the result.</returns>
    public async Task<IResult> GetLaneEdgeVerticesAsync(int? pageSize, int? pageNumber, IIoTGeoSpatialVectorService service, CancellationToken cancellationToken)
    {
        // Vertex tables use "Id" and "TheGeom" rather than the prefixed names used by the map
        // tables.
        return await HandleRequestAsync<LegMapVerticesPgr>("Id", null, null, nameof(LegMapVerticesPgr.TheGeom), pageSize, pageNumber, service, cancellationToken);

    }

    /// <summary>
    /// Retrieves the lightpoles asynchronously.
    /// </summary>
    /// <param name="service">The IIoTGeoSpatialVectorService instance.</param>
    /// <param name="cancellationToken">The cancellation token.</param>
    /// <returns>A Task representing the asynchronous operation, with an IResult object as the result.</returns>
    public async Task<IResult> GetLightPolesAsync(IIoTGeoSpatialVectorService service, CancellationToken cancellationToken)
    {
        return await HandleRequestAsync<LtpMap>("LtpLtpId", null, null, nameof(LtpMap.Geom), null, null, service, cancellationToken);

    }

    /// <summary>
    /// Retrieves the parkings asynchronously.
    /// </summary>
    /// <param name="service">The IIoTGeoSpatialVectorService instance.</param>
    /// <param name="cancellationToken">The cancellation token.</param>
    /// <returns>An asynchronous task that returns the result of retrieving the parkings.</returns>
    public async Task<IResult> GetParkingsAsync(IIoTGeoSpatialVectorService service, CancellationToken cancellationToken)
    {
        return await HandleRequestAsync<PrkMap>("PrkPrkId", null, null, nameof(PrkMap.Geom), null, null, service, cancellationToken);

    }

    /// <summary>
    /// Retrieves the railways asynchronously.
    /// </summary>
    /// <param name="service">The IIoTGeoSpatialVectorService instance.</param>
    /// <param name="cancellationToken">The cancellation token.</param>
    /// <returns>A task representing the asynchronous operation.</returns>
    public async Task<IResult> GetRailwaysAsync(IIoTGeoSpatialVectorService service, CancellationToken cancellationToken)
    {
        return await HandleRequestAsync<RalMap>("RalRalId", null, null, nameof(RalMap.Geom), null, null, service, cancellationToken);

    }

    /// <summary>
    /// Retrieves the road center lines asynchronously.
    /// </summary>
    /// <param name="service">The IoTGeoSpatialVectorService instance.</param>
    /// <param name="cancellationToken">The CancellationToken instance.</param>
    /// <returns>A Task representing the asynchronous operation, with an IResult object as the result.</returns>
    public async Task<IResult> GetRoadCenterLinesAsync(int? pageSize, int? pageNumber, IIoTGeoSpatialVectorService service, CancellationToken cancellationToken)
    {
        return await HandleRequestAsync<RclMap>("RclRclId", null, null, nameof(RclMap.Geom), pageSize, pageNumber, service, cancellationToken);
    }

    /// <summary>
    /// Retrieves the road center line vertices asynchronously.
    /// </summary>
    /// <param name="service">The IIoTGeoSpatialVectorService instance.</param>
    /// <param name="cancellationToken">The CancellationToken instance.</param>
    /// <returns>A Task representing the asynchronous operation, with the road center line vertices as the result.</returns>
    public async Task<IResult> GetRoadCenterlineVerticesAsync(IIoTGeoSpatialVectorService service, CancellationToken cancellationToken)
    {
        // Uses the TheGeoms property, not TheGeom as on the lane vertex route.
        return await HandleRequestAsync<RclMapVerticesPgr>("Id", null, null, nameof(RclMapVerticesPgr.TheGeoms), null, null, service, cancellationToken);
    }

    /// <summary>
    /// Retrieves the rfids asynchronously.
    /// </summary>
    /// <param name="service">The IIoTGeoSpatialVectorService instance.</param>
    /// <param name="cancellationToken">The cancellation token.</param>
    /// <returns>A task representing the asynchronous operation, with an IResult as the result.</returns>
    public async Task<IResult> GetRfidsAsync(IIoTGeoSpatialVectorService service, CancellationToken cancellationToken)
    {
        return await HandleRequestAsync<RfiMap>("RfiRfiId", null, null, nameof(RfiMap.Geom), null, null, service, cancellationToken);

    }

    /// <summary>
    /// Retrieves road polygons asynchronously.
    /// </summary>
    /// <param name="service">The IIoTGeoSpatialVectorService instance.</param>
    /// <param name="cancellationToken">The cancellation token.</param>
    /// <returns>An asynchronous task that returns the result of retrieving road polygons.</returns>
    public async Task<IResult> GetRoadPolygonsAsync(IIoTGeoSpatialVectorService service, CancellationToken cancellationToken)
    {
        return await HandleRequestAsync<RpgMap>("RpgRpgId", null, null, nameof(RpgMap.Geom), null, null, service, cancellationToken);
    }

    /// <summary>
    /// Retrieves the terminals asynchronously.
    /// </summary>
    /// <param name="service">The IIoTGeoSpatialVectorService instance.</param>
    /// <param name="cancellationToken">The cancellation token.</param>
    /// <returns>A task representing the asynchronous operation, with an IResult as the result.</returns>
    public async Task<IResult> GetTerminalsAsync(IIoTGeoSpatialVectorService service, CancellationToken cancellationToken)
    {
        // Terminals pass a name column so each response item carries a Name.
        return await HandleRequestAsync<TmlMap>("TmlTmlId", null, nameof(TmlMap.TmlTmlNm), nameof(TmlMap.Geom), null, null, service, cancellationToken);
    }

    /// <summary>
    /// Retrieves the yards asynchronously.
    /// </summary>
    /// <param name="service">The IIoTGeoSpatialVectorService instance.</param>
    /// <param name="cancellationToken">The cancellation token.</param>
    /// <returns>An asynchronous task that returns the result of the operation.</returns>
    public async Task<IResult> GetYardsAsync(IIoTGeoSpatialVectorService service, CancellationToken cancellationToken)
    {
        return await HandleRequestAsync<YrdMap>("YrdYrdId", null, null, nameof(YrdMap.Geom), null, null, service, cancellationToken);
    }

    /// <summary>
    /// Evicts the cache asynchronously.
    /// </summary>
    /// <param name="context">The IoTGeoSpatialContext object.</param>
    /// <param name="httpContext">The HTTP context.</param>
    /// <returns>A IResult object indicating the result of the cache eviction operation.</returns>
    public async Task<IResult> PostCacheEviction(IoTGeoSpatialContext context, HttpContext httpContext)
    {
        // The cache store is resolved from request services rather than injected, so it must be
        // registered by output caching setup.
        IOutputCacheStore cacheStorage = httpContext.RequestServices.GetRequiredService<IOutputCacheStore>();
        // Passing default means the eviction cannot be cancelled by the client disconnecting.
        await cacheStorage.EvictByTagAsync("GeoSpatial", default);
        return Results.Ok("Cache Evicted...");
    }
}
