/*
 * Describes one site with its area, zip code, location text, staff contact details, a Turbine
 * number and a TurbineCode, plus who created the record. All text fields are optional and capped
 * at 50 characters.
 */
namespace WindApi.Models
{
    using System;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
    
    public class Digital_Site
    {
        public int Id { get; set; }
        [StringLength(50)]
        public string SiteName { get; set; }
        [StringLength(50)]
        public string Area { get; set; }
        /// <summary>
        /// ZipCode is an int, so leading zeros are dropped.
        /// </summary>
        public Nullable<int> ZipCode { get; set; }
        /// <summary>
        /// Dimension and Longitude are kept as text, unlike the float Latitude and Longitude on
        /// Digital_Turbine, so comparing the two needs parsing.
        /// </summary>
        [StringLength(50)]
        public string Dimension { get; set; }
        [StringLength(50)]
        public string Longitude { get; set; }
        [StringLength(50)]
        public string OperationsStaff { get; set; }
        [StringLength(50)]
        public string Phone { get; set; }
        [StringLength(50)]
        public string Mail { get; set; }
        /// <summary>
        /// Turbine is a nullable int kept apart from the text TurbineCode.
        /// </summary>
        public Nullable<int> Turbine { get; set; }
        [StringLength(50)]
        public string TurbineCode { get; set; }
        /// <summary>
        /// Date-only column, so any time part of CreationTime is dropped on save.
        /// </summary>
        [Column(TypeName = "date")]
        public Nullable<System.DateTime> CreationTime { get; set; }
        [StringLength(50)]
        public string Creator { get; set; }
    }
}
