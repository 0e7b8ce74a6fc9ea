/*
 * Lookup row pairing a short id with a viscosity level name and an optional description.
 */
namespace WindApi.Models.LGMS.YouSePu
{
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;

    public class YP_ViscosityLevel
    {
        /// <summary>
        /// The database does not generate this id, so each insert must set it and keep it unique.
        /// </summary>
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
