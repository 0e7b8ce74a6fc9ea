/*
 * Maps a row of the Trend table whose key spans all five columns in the given order, so Entity
 * Framework treats two rows that differ in any column, sample_value included, as distinct
 * entities.
 */
namespace WindApi.Models.LGMS.BenTeLi
{
    using System;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
    
    [Table("Trend")]
    public partial class Trend
    {
        [Key]
        [Column(Order = 0)]
        [StringLength(64)]
        public string trend_id { get; set; }
        [Key]
        [Column(Order = 1)]
        [StringLength(64)]
        public string entity_id { get; set; }
        [Key]
        [Column(Order = 2)]
        public System.DateTime sample_time { get; set; }
        [Key]
        [Column(Order = 3)]
        public double sample_value { get; set; }
        [Key]
        [Column(Order = 4)]
        public System.DateTime create_time { get; set; }
    }
}
