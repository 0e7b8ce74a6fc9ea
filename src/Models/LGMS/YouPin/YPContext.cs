/*
 * Entity Framework context for the YouPin tables, opened through the connection string named
 * YPContext in the application config. It exposes seven sets. It links YP_Data to its YP_Info
 * children as a required one-to-many relation with cascade delete turned off.
 */
namespace WindApi.Models.LGMS.YouPin
{
    using System.Data.Entity;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;

    public class YPContext : DbContext
    {
        public YPContext()
            : base("name=YPContext")
        {
        }

        public virtual DbSet<YP_Data> YP_Data { get; set; }
        public virtual DbSet<YP_Info> YP_Info { get; set; }
        public virtual DbSet<YP_ViscosityLevel> YP_ViscosityLevel { get; set; }
        public virtual DbSet<YP_WaterLevel> YP_WaterLevel { get; set; }
        public virtual DbSet<YP_VHistory> YP_VHistory { get; set; }
        public virtual DbSet<YP_VUncheckedWarning> YP_VUncheckedWarning { get; set; }
        public virtual DbSet<YP_VWarningHistory> YP_VWarningHistory { get; set; }

        protected override void OnModelCreating(DbModelBuilder modelBuilder)
        {
            // Every YP_Info must point to a YP_Data, and deleting a YP_Data does not remove its
            // YP_Info rows.
            modelBuilder.Entity<YP_Data>()
                .HasMany(e => e.YP_Info)
                .WithRequired(e => e.YP_Data)
                .WillCascadeOnDelete(false);
        }
    }
}
