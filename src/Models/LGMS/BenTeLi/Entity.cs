/*
 * Maps a row of the Entity table, keyed by a string entity_id of up to 64 characters, with an
 * optional parent_id, a required name, an integer type, a nullable sample_rate, unit, description
 * and creation time.
 */
namespace WindApi.Models.LGMS.BenTeLi
{
    using System;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
    
    [Table("Entity")]
    public partial class Entity
    {
        [Key]
        [StringLength(64)]
        public string entity_id { get; set; }
        [StringLength(64)]
        public string parent_id { get; set; }
        [Required]
        [StringLength(255)]
        public string name { get; set; }
        public int type { get; set; }
        public Nullable<double> sample_rate { get; set; }
        [StringLength(45)]
        public string unit { get; set; }
        [StringLength(255)]
        public string description { get; set; }
        public System.DateTime create_time { get; set; }
    }
}
