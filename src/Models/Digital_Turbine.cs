/*
 * Describes one turbine, optionally tied to a site by SiteId. It holds maker, type, sizes, rated
 * power, dates, version, serial number, position and running hours.
 */
namespace WindApi.Models
{
    using System;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
    
    public class Digital_Turbine
    {
        public int Id { get; set; }
        public Nullable<int> SiteId { get; set; }
        [StringLength(50)]
        public string TurbineName { get; set; }
        [StringLength(50)]
        public string Manufacturer { get; set; }
        [StringLength(50)]
        public string Type { get; set; }
        [StringLength(50)]
        public string Drumtype { get; set; }
        /// <summary>
        /// ImpellerDiameter is text while Hubheight is a float, so using them together needs
        /// parsing; Management_Type keeps both as doubles.
        /// </summary>
        [StringLength(50)]
        public string ImpellerDiameter { get; set; }
        public Nullable<float> Hubheight { get; set; }
        public Nullable<int> RatePower { get; set; }
        /// <summary>
        /// HookeDate is a date-only column, so its time of day is dropped on save.
        /// </summary>
        [Column(TypeName = "date")]
        public Nullable<System.DateTime> HookeDate { get; set; }
        [StringLength(50)]
        public string Version { get; set; }
        [StringLength(50)]
        public string SerialNumber { get; set; }
        /// <summary>
        /// A float keeps about seven significant digits, so a value like 123.4567 keeps roughly
        /// four decimal places and further digits are lost.
        /// </summary>
        public Nullable<float> Latitude { get; set; }
        public Nullable<float> Longitude { get; set; }
        /// <summary>
        /// Runhour and Generatehour are nullable floats; above 16,777,216 a float can no longer
        /// hold every whole number exactly.
        /// </summary>
        public Nullable<float> Runhour { get; set; }
        public Nullable<float> Generatehour { get; set; }
        [Column(TypeName = "date")]
        public Nullable<System.DateTime> CreationTime { get; set; }
        [StringLength(50)]
        public string Creator { get; set; }
    }
}
