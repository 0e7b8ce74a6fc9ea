/*
 * Maps a row of the Timebase table: one capture for an entity_id at sample_time, with raw bytes in
 * sample_data, a sample_count, and an optional time range with its unit string.
 */
namespace WindApi.Models.LGMS.BenTeLi
{
    using System;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
    
    [Table("Timebase")]
    public partial class Timebase
    {
        [Key]
        [StringLength(64)]
        public string timebase_id { get; set; }
        [Required]
        [StringLength(64)]
        public string entity_id { get; set; }
        public System.DateTime sample_time { get; set; }
        public byte[] sample_data { get; set; }
        public int sample_count { get; set; }
        public Nullable<double> time_range { get; set; }
        [StringLength(45)]
        public string time_range_unit { get; set; }
        public System.DateTime create_time { get; set; }
    }
}
