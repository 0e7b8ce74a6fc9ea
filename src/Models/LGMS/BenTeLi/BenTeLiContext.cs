/*
 * Entity Framework context over the connection string named BenTeLiContext, with sets for the
 * entity, show-config, spectrum, timebase and trend tables. OnModelCreating adds nothing, so table
 * names come from the class attributes and conventions.
 */
namespace WindApi.Models.LGMS.BenTeLi
{
    using System.Data.Entity;
    using System.ComponentModel.DataAnnotations.Schema;
    
    public partial class BenTeLiContext : DbContext
    {
        public BenTeLiContext()
            : base("name=BenTeLiContext")
        {
        }

        public virtual DbSet<BTL_Entity> BTL_Entity { get; set; }
        public virtual DbSet<BTL_ShowConfig> BTL_ShowConfig { get; set; }
        public virtual DbSet<Entity> Entity { get; set; }
        public virtual DbSet<Spectrum> Spectrum { get; set; }
        public virtual DbSet<Timebase> Timebase { get; set; }
        public virtual DbSet<Trend> Trend { get; set; }
    
        protected override void OnModelCreating(DbModelBuilder modelBuilder)
        {
        }
    }
}
