/*
 * Declares a method that returns a JsonDocument and an optionally paged, cancellable query that
 * returns vector response models for reference-type entities.
 */
using System.Text.Json;

namespace IoTGeoSpatial.Vectors;

internal interface IIoTGeoSpatialVectorService
{
    JsonDocument GetTableColumns();

    Task<IEnumerable<IoTGeoSpatialVectorResponseModel>> GetVectors<TEntity>(
          string primaryId,
          string secondaryId,
          string name,
          string geom,
          CancellationToken token,
          int? pageSize = null,
          int? pageNumber = null
        ) where TEntity : class;
}
