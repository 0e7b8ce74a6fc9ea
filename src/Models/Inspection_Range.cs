/*
 * Records, for a project, site and turbine, which inspection scopes apply: appearance and four
 * blade checks.
 */
namespace WindApi.Models
{
    using System;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
    
    public class Inspection_Range
    {
        public int Id { get; set; }
        public Nullable<int> ProjectId { get; set; }
        [StringLength(50)]
        public string TurbineName { get; set; }
        [StringLength(50)]
        public string SiteName { get; set; }
        /// <summary>
        /// Each flag is a nullable bool with three states: true, false, or null for not set.
        /// Readers must decide how to treat null rather than assume false.
        /// </summary>
        public Nullable<bool> Appearance { get; set; }
        public Nullable<bool> BladeInternal { get; set; }
        public Nullable<bool> BladeExternal { get; set; }
        public Nullable<bool> BladeDrone { get; set; }
        public Nullable<bool> BladeTelescope { get; set; }
        /// <summary>
        /// Date-only column, so any time part of CreationTime is dropped on save.
        /// </summary>
        [Column(TypeName = "date")]
        public Nullable<System.DateTime> CreationTime { get; set; }
        [StringLength(50)]
        public string Creator { get; set; }
    }
}
