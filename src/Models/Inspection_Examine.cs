/*
 * One inspection finding for a project. It names the site and turbine as text and points at type,
 * listing, severity level and state through nullable int ids.
 */
namespace WindApi.Models
{
    using System;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
    
    public class Inspection_Examine
    {
        public int Id { get; set; }
        public Nullable<int> ProjectId { get; set; }
        /// <summary>
        /// Site and turbine are stored by name, not id, so these rows keep the text they were saved
        /// with.
        /// </summary>
        [StringLength(50)]
        public string SiteName { get; set; }
        [StringLength(50)]
        public string TurbineName { get; set; }
        public Nullable<int> InspectionTypeId { get; set; }
        public Nullable<int> ListingId { get; set; }
        /// <summary>
        /// SeriousLevel and State are nullable, so a finding can be saved before it is graded.
        /// </summary>
        public Nullable<int> SeriousLevel { get; set; }
        public Nullable<int> State { get; set; }
        [Column(TypeName = "date")]
        public Nullable<System.DateTime> CreationTime { get; set; }
        [StringLength(50)]
        public string Creator { get; set; }
    }
}
