/*
 * Lookup row giving a required ViscosityLevel name and optional description for a short id that
 * the database does not generate, so inserts must supply it.
 */
namespace WindApi.Models.LGMS.YouPin
{
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
    
    public partial class YP_ViscosityLevel
    {
        [Key]
        [DatabaseGenerated(DatabaseGeneratedOption.None)]
        public short ViscosityLevelId { get; set; }
        [Required]
        [StringLength(50)]
        public string ViscosityLevel { get; set; }
        [StringLength(50)]
        public string Description { get; set; }
    }
}
