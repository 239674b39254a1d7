using IoTGeoSpatial.Models;
using Microsoft.EntityFrameworkCore;

namespace IoTGeoSpatial.Geometries;

/// <summary>
/// Reads the rows of one mapped class; paging applies only when both values are given, pageNumber
/// is 1-based, and pages follow the order of the primary key.
/// </summary>
internal class IoTGeoSpatialService : IIoTGeospatialService
{
    private readonly IoTGeoSpatialContext context;

    public IoTGeoSpatialService(IoTGeoSpatialContext context)
    {
        this.context = context;
    }

    public async Task<IEnumerable<TEntity>> GetEntitiesAsync<TEntity>(CancellationToken cancellationToken, int? pageSize, int? pageNumber) where TEntity : class
    {
        IQueryable<TEntity> query = context.Set<TEntity>();

        if (pageSize.HasValue && pageNumber.HasValue)
        {
            var keys = context.Model.FindEntityType(typeof(TEntity))!.FindPrimaryKey()!.Properties;
            var ordered = query.OrderBy(entity => EF.Property<object>(entity, keys[0].Name));
            foreach (var key in keys.Skip(1))
                ordered = ordered.ThenBy(entity => EF.Property<object>(entity, key.Name));

            query = ordered
                .Skip((pageNumber.Value - 1) * pageSize.Value)
                .Take(pageSize.Value);
        }

        return await query.ToListAsync(cancellationToken);
    }
}
