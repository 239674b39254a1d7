using Microsoft.EntityFrameworkCore;

namespace IoTGeoSpatial.Models;

public partial class IoTGeoSpatialContext : DbContext
{
    /// <summary>
    /// Options come from the caller, so the provider (Npgsql with NetTopologySuite for geometry
    /// columns) and connection string are chosen at registration, not here; this class never calls
    /// OnConfiguring itself.
    /// </summary>
    public IoTGeoSpatialContext(DbContextOptions<IoTGeoSpatialContext> options)
        : base(options)
    {
    }

    /// <summary>
    /// Each DbSet is virtual so tests can substitute a mock or proxy; removing virtual breaks that
    /// substitution and lazy-loading proxies.
    /// </summary>
    public virtual DbSet<AprMap> AprMaps { get; set; }

    /// <summary>
    /// History sets sit beside each current-record set; writes to a layer should add a matching
    /// history row in the same SaveChanges so both commit together.
    /// </summary>
    public virtual DbSet<AprMapHistory> AprMapHistories { get; set; }

    public virtual DbSet<BayMap> BayMaps { get; set; }

    public virtual DbSet<BayMapHistory> BayMapHistories { get; set; }

    public virtual DbSet<BetMap> BetMaps { get; set; }

    public virtual DbSet<BetMapHistory> BetMapHistories { get; set; }

    public virtual DbSet<BitMap> BitMaps { get; set; }

    public virtual DbSet<BitMapHistory> BitMapHistories { get; set; }

    public virtual DbSet<BkMap> BkMaps { get; set; }

    /// <summary>
    /// Backup sets exist only for a few layers; code that copies a layer into its backup must check
    /// that the layer has one.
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

    /// <summary>
    /// Vertices sets are kept only for layers with routing networks, so routing queries can target
    /// just these two layers.
    /// </summary>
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

}
