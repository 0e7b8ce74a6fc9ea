/*
 * One inspection list entry for a project, with its name, manufacturer, type and inspection type
 * as text.
 */
namespace WindApi.Models
{
    using System;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
    
    public class Inspection_Listing
    {
        public int Id { get; set; }
        /// <summary>
        /// ProJectId keeps this exact casing, so code reading it must use ProJectId rather than
        /// ProjectId.
        /// </summary>
        public Nullable<int> ProJectId { get; set; }
        [StringLength(50)]
        public string InspectionName { get; set; }
        [StringLength(50)]
        public string Manufacturer { get; set; }
        [StringLength(50)]
        public string Type { get; set; }
        /// <summary>
        /// InspectionType is free text here, not an id, so it matches type records only by name.
        /// </summary>
        [StringLength(50)]
        public string InspectionType { get; set; }
        [Column(TypeName = "date")]
        public Nullable<System.DateTime> CreationTime { get; set; }
        [StringLength(50)]
        public string Creator { get; set; }
    }
}
