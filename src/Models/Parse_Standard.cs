/*
 * Holds one row in the standard column layout. Every value is kept as text of up to 50 characters,
 * so timestamps and readings must be parsed before any arithmetic.
 */
namespace WindApi.Models
{
    using System.ComponentModel.DataAnnotations;
    
    public class Parse_Standard
    {
        public int Id { get; set; }
        [StringLength(50)]
        public string SiteID { get; set; }
        [StringLength(50)]
        public string NodeID { get; set; }
        /// <summary>
        /// TStampOfMidPoint is text, so sorting by it compares characters, not times, unless every
        /// value uses the same fixed-width format.
        /// </summary>
        [StringLength(50)]
        public string TStampOfMidPoint { get; set; }
        [StringLength(50)]
        public string kW { get; set; }
        [StringLength(50)]
        public string kVAr { get; set; }
        [StringLength(50)]
        public string NacWSpeed { get; set; }
        [StringLength(50)]
        public string NacOrientation { get; set; }
        [StringLength(50)]
        public string Rotor { get; set; }
        [StringLength(50)]
        public string Pitch { get; set; }
        [StringLength(50)]
        public string GBoxDegC { get; set; }
        [StringLength(50)]
        public string GenDegC { get; set; }
    }
}
