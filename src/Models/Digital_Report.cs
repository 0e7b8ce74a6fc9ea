/*
 * Describes one report: its type, the date range it covers, how and when it was made, by which
 * user id, and its doc and pdf file names.
 */
namespace WindApi.Models
{
    using System;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
    
    public class Digital_Report
    {
        public int Id { get; set; }
        [StringLength(50)]
        public string Type { get; set; }
        /// <summary>
        /// StartDate and EndDate are date-only columns, while CreateTime keeps the full timestamp.
        /// </summary>
        [Column(TypeName = "date")]
        public Nullable<System.DateTime> StartDate { get; set; }
        [Column(TypeName = "date")]
        public Nullable<System.DateTime> EndDate { get; set; }
        public Nullable<int> CreateWay { get; set; }
        public Nullable<System.DateTime> CreateTime { get; set; }
        public Nullable<int> CreateUserId { get; set; }
        /// <summary>
        /// File names are capped at 50 characters, so a longer name fails validation.
        /// </summary>
        [StringLength(50)]
        public string DocFileName { get; set; }
        [StringLength(50)]
        public string PdfFileName { get; set; }
    }
}
