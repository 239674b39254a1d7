/*
 * Declares a cancellable, optionally paged query for entities of any reference type.
 */
namespace IoTGeoSpatial.Geometries;

internal interface IIoTGeospatialService
{
    Task<IEnumerable<TEntity>> GetEntitiesAsync<TEntity>(
        CancellationToken cancellationToken,
        int? pageSize,
        int? pageNumber) where TEntity : class;
}
