/*
 * Entity Framework context over BTLConnectionString whose Trend, Spectrum and Timebase entities
 * map to table names chosen per instance. The constructor stores the three names before any query,
 * and OnModelCreating maps each entity to its stored name or to a fixed default. Because EF runs
 * OnModelCreating only when it builds a model, CacheKey has to change with the names, or every
 * instance would reuse the first mapping built.
 */
namespace WindApi.Models.LGMS.BenTeLi
{
    using System;
    using System.Data.Entity;
    using System.Data.Entity.Infrastructure;
    using System.ComponentModel.DataAnnotations.Schema;
    
    public partial class BenTeLiContext2 : DbContext, IDbModelCacheKeyProvider
    {
        /// <summary>
        /// Table names read by OnModelCreating; null or empty means the default table.
        /// </summary>
        private string _trendTableName;
        private string _spectrumTableName;
        private string _timebaseTableName;

        public BenTeLiContext2(string trendTableName, string spectrumTableName, string timebaseTableName)
            : base("name = BTLConnectionString")
        {
            _trendTableName = trendTableName;
            _spectrumTableName = spectrumTableName;
            _timebaseTableName = timebaseTableName;

        }
        

    
        
        public virtual DbSet<BTL_Entity> BTL_Entity { get; set; }
        public virtual DbSet<BTL_ShowConfig> BTL_ShowConfig { get; set; }
        public virtual DbSet<Entity> Entity { get; set; }
        public virtual DbSet<Spectrum> Spectrum { get; set; }
        public virtual DbSet<Timebase> Timebase { get; set; }
        public virtual DbSet<Trend> Trend { get; set; }
    
        /// <summary>
        /// EF caches the built model under CacheKey, so each set of table names gets its own model.
        /// </summary>
        public string CacheKey
        {
            // For example trend T1, spectrum null and timebase TB1 give T1||TB1; null and empty
            // both become empty here, matching how OnModelCreating treats them.
            get { return _trendTableName + "|" + _spectrumTableName + "|" + _timebaseTableName; }
        }

        protected override void OnModelCreating(DbModelBuilder modelBuilder)
        {
            // Each default equals the Table attribute name on its entity class.
            if (!String.IsNullOrEmpty(_trendTableName))
            {
                modelBuilder.Entity<Trend>().ToTable(_trendTableName);
            }
            else
            {
                modelBuilder.Entity<Trend>().ToTable("Trend");
            }  
            if (!String.IsNullOrEmpty(_spectrumTableName))
            {
                modelBuilder.Entity<Spectrum>().ToTable(_spectrumTableName);
            }
            else
            {
                modelBuilder.Entity<Spectrum>().ToTable("Spectrum");
            }
            if (!String.IsNullOrEmpty(_timebaseTableName))
            {
                modelBuilder.Entity<Timebase>().ToTable(_timebaseTableName);
            }
            else
            {
                modelBuilder.Entity<Timebase>().ToTable("Timebase");
            }
         }
    }
}
