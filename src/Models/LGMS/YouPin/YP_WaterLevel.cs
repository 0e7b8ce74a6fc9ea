/*
 * Lookup row giving a required WaterLevel name and optional description for a short id that the
 * database does not generate, so inserts supply it.
 */
namespace WindApi.Models.LGMS.YouPin
{
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
    
    public partial class YP_WaterLevel
    {
        [Key]
        [DatabaseGenerated(DatabaseGeneratedOption.None)]
        public short WaterLevelId { get; set; }
        [Required]
        [StringLength(50)]
        public string WaterLevel { get; set; }
        [StringLength(50)]
        public string Description { get; set; }
    }
}
