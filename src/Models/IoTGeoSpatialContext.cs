/*
 * Maps a PostgreSQL database with PostGIS geometry onto Entity Framework Core entity sets for an
 * IoT geospatial model. Most map entities have a matching history set, and two (BkMap and LegMap)
 * also have a backup set. OnModelCreating runs when EF Core builds the model. It declares the
 * PostGIS extension, names every primary key explicitly, and wires two relationships whose foreign
 * keys the naming conventions would miss. Queries and saves go through the DbSet properties, and
 * the caller supplies the provider and connection through the options.
 */
using Microsoft.EntityFrameworkCore;

namespace IoTGeoSpatial.Models;

public partial class IoTGeoSpatialContext : DbContext
{
    /// <summary>
    /// The options carry the database provider and connection settings, usually registered through
    /// dependency injection. Nothing else is configured here, so a context built without the
    /// PostgreSQL provider would not support the PostGIS extension declared in OnModelCreating.
    /// </summary>
    public IoTGeoSpatialContext(DbContextOptions<IoTGeoSpatialContext> options)
        : base(options)
    {
    }

    /// <summary>
    /// The DbSet properties are virtual so a test can override them with substitutes. EF Core sets
    /// them when the context is constructed, so callers can use them without initialising them.
    /// </summary>
    public virtual DbSet<AprMap> AprMaps { get; set; }

    public virtual DbSet<AprMapHistory> AprMapHistories { get; set; }

    public virtual DbSet<BayMap> BayMaps { get; set; }

    public virtual DbSet<BayMapHistory> BayMapHistories { get; set; }

    public virtual DbSet<BetMap> BetMaps { get; set; }

    public virtual DbSet<BetMapHistory> BetMapHistories { get; set; }

    public virtual DbSet<BitMap> BitMaps { get; set; }

    public virtual DbSet<BitMapHistory> BitMapHistories { get; set; }

    public virtual DbSet<BkMap> BkMaps { get; set; }

    /// <summary>
    /// Backup sets are keyed by the same property as their live set, BkBkId here and LegLegId for
    /// LegMapBackup.
    /// </summary>
    public virtual DbSet<BkMapBackup> BkMapBackups { get; set; }

    public virtual DbSet<BkMapHistory> BkMapHistories { get; set; }

    public virtual DbSet<BldMap> BldMaps { get; set; }

    public virtual DbSet<BldMapHistory> BldMapHistories { get; set; }

    public virtual DbSet<CogGrp> CogGrps { get; set; }

    public virtual DbSet<CovVal> CovVals { get; set; }

    public virtual DbSet<FenMap> FenMaps { get; set; }

    public virtual DbSet<FenMapHistory> FenMapHistories { get; set; }

    public virtual DbSet<GatMap> GatMaps { get; set; }

    public virtual DbSet<GatMapHistory> GatMapHistories { get; set; }

    public virtual DbSet<GcoTbl> GcoTbls { get; set; }

    public virtual DbSet<GcoTblHistory> GcoTblHistories { get; set; }

    public virtual DbSet<GfcCalibrationMap> GfcCalibrationMaps { get; set; }

    public virtual DbSet<GfcMap> GfcMaps { get; set; }

    public virtual DbSet<GfcMapHistory> GfcMapHistories { get; set; }

    public virtual DbSet<HtlMap> HtlMaps { get; set; }

    public virtual DbSet<HtlMapHistory> HtlMapHistories { get; set; }

    public virtual DbSet<LegMap> LegMaps { get; set; }

    public virtual DbSet<LegMapBackup> LegMapBackups { get; set; }

    public virtual DbSet<LegMapHistory> LegMapHistories { get; set; }

    public virtual DbSet<LegMapVerticesPgr> LegMapVerticesPgrs { get; set; }

    public virtual DbSet<LtpMap> LtpMaps { get; set; }

    public virtual DbSet<LtpMapHistory> LtpMapHistories { get; set; }

    public virtual DbSet<PrkMap> PrkMaps { get; set; }

    public virtual DbSet<PrkMapHistory> PrkMapHistories { get; set; }

    public virtual DbSet<RalMap> RalMaps { get; set; }

    public virtual DbSet<RalMapHistory> RalMapHistories { get; set; }

    public virtual DbSet<RclMap> RclMaps { get; set; }

    public virtual DbSet<RclMapHistory> RclMapHistories { get; set; }

    public virtual DbSet<RclMapVerticesPgr> RclMapVerticesPgrs { get; set; }

    public virtual DbSet<RfiMap> RfiMaps { get; set; }

    public virtual DbSet<RfiMapHistory> RfiMapHistories { get; set; }

    public virtual DbSet<RpgMap> RpgMaps { get; set; }

    public virtual DbSet<RpgMapHistory> RpgMapHistories { get; set; }

    public virtual DbSet<TmlMap> TmlMaps { get; set; }

    public virtual DbSet<TmlMapHistory> TmlMapHistories { get; set; }

    public virtual DbSet<YrdMap> YrdMaps { get; set; }

    public virtual DbSet<YrdMapHistory> YrdMapHistories { get; set; }

    /// <summary>
    /// EF Core calls this once per context type and caches the resulting model. A change here takes
    /// effect only in a newly built model, and schema changes need a matching migration.
    /// </summary>
    protected override void OnModelCreating(ModelBuilder modelBuilder)
    {
        // Registering the extension makes generated migrations create PostGIS before any table
        // that uses geometry columns.
        modelBuilder.HasPostgresExtension("postgis");

        // The keys are set by name because names like TmlTmlId match neither the plain Id
        // convention nor the TmlMapId convention, so EF Core would find no key and refuse to build
        // the model.
        modelBuilder.Entity<TmlMap>().HasKey(e => e.TmlTmlId);
        modelBuilder.Entity<AprMap>().HasKey(e => e.AprAprId);
        modelBuilder.Entity<BetMap>().HasKey(e => e.BetBetId);
        modelBuilder.Entity<BitMap>().HasKey(e => e.BitBitId);
        modelBuilder.Entity<BkMap>().HasKey(e => e.BkBkId);
        modelBuilder.Entity<BldMap>().HasKey(e => e.BldBldId);
        modelBuilder.Entity<FenMap>().HasKey(e => e.FenFenId);
        modelBuilder.Entity<GatMap>().HasKey(e => e.GatGatId);
        modelBuilder.Entity<GfcMap>().HasKey(e => e.GfcGfcId);
        modelBuilder.Entity<HtlMap>().HasKey(e => e.HtlHtlId);
        modelBuilder.Entity<LegMap>().HasKey(e => e.LegLegId);
        modelBuilder.Entity<LtpMap>().HasKey(e => e.LtpLtpId);
        modelBuilder.Entity<PrkMap>().HasKey(e => e.PrkPrkId);
        modelBuilder.Entity<RalMap>().HasKey(e => e.RalRalId);
        modelBuilder.Entity<RclMap>().HasKey(e => e.RclRclId);
        modelBuilder.Entity<RfiMap>().HasKey(e => e.RfiRfiId);
        modelBuilder.Entity<RpgMap>().HasKey(e => e.RpgRpgId);
        modelBuilder.Entity<YrdMap>().HasKey(e => e.YrdYrdId);
        // A bay is keyed by its block id, then its bay id.
        modelBuilder.Entity<BayMap>().HasKey(e => new { e.BayBkId, e.BayBayId });
        // The backup entities reuse the live key property names, so each backup table holds at
        // most one row per id.
        modelBuilder.Entity<BkMapBackup>().HasKey(e => e.BkBkId);
        modelBuilder.Entity<LegMapBackup>().HasKey(e => e.LegLegId);
        modelBuilder.Entity<CogGrp>().HasKey(e => e.CogCogId);
        modelBuilder.Entity<CovVal>().HasKey(e => e.CovCovId);
        modelBuilder.Entity<GcoTbl>().HasKey(e => e.GcoGcoId);
        modelBuilder.Entity<GfcCalibrationMap>().HasKey(e => e.GcmGcmId);

        // Each history entity is keyed by its own HisId and not by the map id. Uniqueness is
        // therefore enforced only on HisId, and several history rows may carry the same map
        // values.
        modelBuilder.Entity<TmlMapHistory>().HasKey(e => e.TmlHisId);
        modelBuilder.Entity<AprMapHistory>().HasKey(e => e.AprHisId);
        modelBuilder.Entity<BetMapHistory>().HasKey(e => e.BetHisId);
        modelBuilder.Entity<BitMapHistory>().HasKey(e => e.BitHisId);
        modelBuilder.Entity<BkMapHistory>().HasKey(e => e.BkHisId);
        modelBuilder.Entity<BldMapHistory>().HasKey(e => e.BldHisId);
        modelBuilder.Entity<FenMapHistory>().HasKey(e => e.FenHisId);
        modelBuilder.Entity<GatMapHistory>().HasKey(e => e.GatHisId);
        modelBuilder.Entity<GfcMapHistory>().HasKey(e => e.GfcHisId);
        modelBuilder.Entity<HtlMapHistory>().HasKey(e => e.HtlHisId);
        modelBuilder.Entity<LegMapHistory>().HasKey(e => e.LegHisId);
        modelBuilder.Entity<LtpMapHistory>().HasKey(e => e.LtpHisId);
        modelBuilder.Entity<PrkMapHistory>().HasKey(e => e.PrkHisId);
        modelBuilder.Entity<RalMapHistory>().HasKey(e => e.RalHisId);
        modelBuilder.Entity<RclMapHistory>().HasKey(e => e.RclHisId);
        modelBuilder.Entity<RfiMapHistory>().HasKey(e => e.RfiHisId);
        modelBuilder.Entity<RpgMapHistory>().HasKey(e => e.RpgHisId);
        modelBuilder.Entity<YrdMapHistory>().HasKey(e => e.YrdHisId);
        modelBuilder.Entity<BayMapHistory>().HasKey(e => e.BayHisId);
        modelBuilder.Entity<GcoTblHistory>().HasKey(e => e.GcoHisId);

        // Foreign keys whose names the conventions do not match.
        modelBuilder.Entity<BetMap>().HasOne(e => e.AprMap).WithMany(e => e.BetMaps).HasForeignKey(e => e.BetAprId);
        // BayBkId is both the first part of BayMap's composite key and the foreign key to BkMap,
        // so a bay id only has to be unique within its block. For example, block 3 bay 1 and block
        // 4 bay 1 are distinct rows. WithMany() is called without an argument because BkMap has no
        // collection of its bays.
        modelBuilder.Entity<BayMap>().HasOne(e => e.BkMap).WithMany().HasForeignKey(e => e.BayBkId);
    }
}
