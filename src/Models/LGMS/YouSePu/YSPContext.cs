/*
 * Entity Framework context for the YouSePu tables, bound to the YSPContext connection string.
 * Besides its YSP sets, it maps this namespace's copies of the YP_Data, YP_Info and level types.
 * OnModelCreating wires nine required one-to-many relations: YP_Info under YP_Data; YSP_Concn
 * under YSP_Data, YSP_Device and YSP_Gas; YSP_Warning under YSP_Data, YSP_Device and
 * YSP_WarningType; and YSP_WarningCurrent under YSP_Device and YSP_WarningType. Cascade delete is
 * off on all nine.
 */
namespace WindApi.Models.LGMS.YouSePu
{
    using System.Data.Entity;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;

    public class YSPContext : DbContext
    {
        public YSPContext()
            : base("name=YSPContext")
        {
        }

        public virtual DbSet<YP_Data> YP_Data { get; set; }
        public virtual DbSet<YP_Info> YP_Info { get; set; }
        public virtual DbSet<YP_ViscosityLevel> YP_ViscosityLevel { get; set; }
        public virtual DbSet<YP_WaterLevel> YP_WaterLevel { get; set; }
        public virtual DbSet<YSP_Concn> YSP_Concn { get; set; }
        public virtual DbSet<YSP_Data> YSP_Data { get; set; }
        public virtual DbSet<YSP_Device> YSP_Device { get; set; }
        public virtual DbSet<YSP_Gas> YSP_Gas { get; set; }
        public virtual DbSet<YSP_Warning> YSP_Warning { get; set; }
        public virtual DbSet<YSP_WarningCurrent> YSP_WarningCurrent { get; set; }
        public virtual DbSet<YSP_WarningType> YSP_WarningType { get; set; }
        public virtual DbSet<YSP_VConcnHistory> YSP_VConcnHistory { get; set; }
        public virtual DbSet<YSP_VFirstWarningHistory> YSP_VFirstWarningHistory { get; set; }
        public virtual DbSet<YSP_VUncheckedWarningHistory> YSP_VUncheckedWarningHistory { get; set; }
        public virtual DbSet<YSP_VWarningHistory> YSP_VWarningHistory { get; set; }

        /// <summary>
        /// WithRequired makes each child's foreign key non-nullable, so a child cannot be saved
        /// without its parent.
        /// </summary>
        protected override void OnModelCreating(DbModelBuilder modelBuilder)
        {
            modelBuilder.Entity<YP_Data>()
                .HasMany(e => e.YP_Info)
                .WithRequired(e => e.YP_Data)
                .WillCascadeOnDelete(false);

            // With cascade off, deleting a YSP_Data does not take its YSP_Concn or YSP_Warning
            // rows with it, so those must be dealt with first.
            modelBuilder.Entity<YSP_Data>()
                .HasMany(e => e.YSP_Concn)
                .WithRequired(e => e.YSP_Data)
                .WillCascadeOnDelete(false);

            modelBuilder.Entity<YSP_Data>()
                .HasMany(e => e.YSP_Warning)
                .WithRequired(e => e.YSP_Data)
                .WillCascadeOnDelete(false);

            // A device is parent to three child sets here. Deleting a device leaves its YSP_Concn,
            // YSP_Warning and YSP_WarningCurrent rows untouched.
            modelBuilder.Entity<YSP_Device>()
                .HasMany(e => e.YSP_Concn)
                .WithRequired(e => e.YSP_Device)
                .WillCascadeOnDelete(false);

            modelBuilder.Entity<YSP_Device>()
                .HasMany(e => e.YSP_Warning)
                .WithRequired(e => e.YSP_Device)
                .WillCascadeOnDelete(false);

            modelBuilder.Entity<YSP_Device>()
                .HasMany(e => e.YSP_WarningCurrent)
                .WithRequired(e => e.YSP_Device)
                .WillCascadeOnDelete(false);

            modelBuilder.Entity<YSP_Gas>()
                .HasMany(e => e.YSP_Concn)
                .WithRequired(e => e.YSP_Gas)
                .WillCascadeOnDelete(false);

            // Warning types are also parent to two child sets, YSP_Warning and YSP_WarningCurrent,
            // again with no cascading delete.
            modelBuilder.Entity<YSP_WarningType>()
                .HasMany(e => e.YSP_Warning)
                .WithRequired(e => e.YSP_WarningType)
                .WillCascadeOnDelete(false);

            modelBuilder.Entity<YSP_WarningType>()
                .HasMany(e => e.YSP_WarningCurrent)
                .WithRequired(e => e.YSP_WarningType)
                .WillCascadeOnDelete(false);
        }
    }
}
