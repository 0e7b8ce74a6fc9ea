/*
 * Maps a row of the Spectrum table: one sample for an entity_id at sample_time, held as raw bytes
 * in sample_data with its sample_count, plus an optional shaft speed and frequency span with a
 * span unit string.
 */
namespace WindApi.Models.LGMS.BenTeLi
{
    using System;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
    
    [Table("Spectrum")]
    public partial class Spectrum
    {
        [Key]
        [StringLength(64)]
        public string spectrum_id { get; set; }
        [Required]
        [StringLength(64)]
        public string entity_id { get; set; }
        public System.DateTime sample_time { get; set; }
        public byte[] sample_data { get; set; }
        public int sample_count { get; set; }
        public Nullable<double> shaft_speed { get; set; }
        public Nullable<double> frequency_span { get; set; }
        [StringLength(45)]
        public string frequency_span_unit { get; set; }
        public System.DateTime create_time { get; set; }
    }
}
