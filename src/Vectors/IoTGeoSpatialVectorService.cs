/*
 * Reads spatial rows from any mapped entity by column name and turns each geometry into local x/z
 * positions. GetVectors projects the chosen columns with EF.Property and can page them in the
 * database. It then materializes the rows and passes each geometry through the shared
 * world-to-local converter. GetTableColumns supplies the entity and property names a caller can
 * pass in as those column names.
 */
using Microsoft.EntityFrameworkCore;
using NetTopologySuite.Geometries;
using IoTGeoSpatial.Models;
using IoTGeoSpatial.WorldToLocalCoordinateConverters;

namespace IoTGeoSpatial.Vectors
{
    internal class IoTGeoSpatialVectorService : IIoTGeoSpatialVectorService
    {
        private ILogger<IoTGeoSpatialVectorService> logger;
        private readonly IoTGeoSpatialContext context;
        private readonly IWorldToLocalCoordinateConverterService converter;

        public IoTGeoSpatialVectorService(ILogger<IoTGeoSpatialVectorService> logger, IoTGeoSpatialContext context, IWorldToLocalCoordinateConverterService converter)
        {
            this.logger = logger;
            this.context = context;
            this.converter = converter;
        }

        /// <summary>
        /// Keys are entity class names, not database table names, so a second entity type with the
        /// same class name overwrites the first entry. The returned JsonDocument is disposable and
        /// owned by the caller.
        /// </summary>
        public System.Text.Json.JsonDocument GetTableColumns()
        {
            var tableColumns = new Dictionary<string, List<string>>();

            var entityTypes = context.Model.GetEntityTypes();
            foreach (var entityType in entityTypes)
            {
                var tableName = entityType.ClrType.Name;
                if (string.IsNullOrEmpty(tableName) || tableName.Contains("History", StringComparison.OrdinalIgnoreCase))
                    continue;

                // Lists scalar properties, including shadow ones, but not navigation properties.
                var properties = entityType.GetProperties();
                var columns = new List<string>();

                foreach (var property in properties)
                {
                    columns.Add(property.Name);
                }

                tableColumns[tableName] = columns;
            }

            // Serializing and then parsing is how the dictionary becomes a JsonDocument; the
            // indentation has no effect on the parsed document.
            var jsonString = System.Text.Json.JsonSerializer.Serialize(tableColumns, new System.Text.Json.JsonSerializerOptions { WriteIndented = true });

            return System.Text.Json.JsonDocument.Parse(jsonString);
        }

        public async Task<IEnumerable<IoTGeoSpatialVectorResponseModel>> GetVectors<TEntity>(string primaryId, string secondaryId, string name, string geom, CancellationToken token, int? pageSize = null, int? pageNumber = null) where TEntity : class
        {
            var query = context.Set<TEntity>()
                .Select(entity => new
                {
                    primaryId = EF.Property<object?>(entity, primaryId),
                    // A null column name gives a null value; EF evaluates the condition on the
                    // captured name before it translates, so EF.Property never sees null.
                    secondaryId = secondaryId == null ? null : EF.Property<object?>(entity, secondaryId),
                    name = name == null ? null : EF.Property<string?>(entity, name),
                    geometry = EF.Property<Geometry>(entity, geom)
                });

            // Paging applies only when both values are given; pageNumber is 1-based, so page 2 of
            // size 50 skips 50 rows. A stable order by id, secondary id and then name keeps pages
            // deterministic; a member without a column is left out, as EF cannot order by null.
            if (pageSize.HasValue && pageNumber.HasValue)
            {
                var ordered = query.OrderBy(_ => _.primaryId);
                if (secondaryId != null)
                    ordered = ordered.ThenBy(_ => _.secondaryId);
                if (name != null)
                    ordered = ordered.ThenBy(_ => _.name);

                query = ordered
                    .Skip((pageNumber.Value - 1) * pageSize.Value)
                    .Take(pageSize.Value);
            }

            // Only the four projected columns are fetched, and the work from here on runs in
            // memory.
            var queryResult = await query.ToListAsync(token);
            // The Select is lazy, so geometry conversion runs when the caller enumerates the
            // result, not inside this method. The id joins the two values with no separator:
            // primary 12 and secondary 3 give "123", and a missing secondary gives "12".
            var result = queryResult.Select(g => new IoTGeoSpatialVectorResponseModel
            {
                Id = $"{g.primaryId}{g.secondaryId}",
                Name = g.name ?? string.Empty,
                Positions = converter.ProcessGeometry(g.geometry).Select(_ =>new Position
                {
                    X = _.unityX,
                    Z = _.unityZ,
                }).ToList()
            });

            return result;
        }
    }
}
