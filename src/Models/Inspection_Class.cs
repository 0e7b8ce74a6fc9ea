/*
 * Holds a class description with a nullable inspection level and its creator.
 */
namespace WindApi.Models
{
    using System;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
    
    public class Inspection_Class
    {
        public int Id { get; set; }
        [StringLength(50)]
        public string Description { get; set; }
        /// <summary>
        /// InspectionLevel is a nullable int, so null means no level was set.
        /// </summary>
        public Nullable<int> InspectionLevel { get; set; }
        [Column(TypeName = "date")]
        public Nullable<System.DateTime> CreationTime { get; set; }
        [StringLength(50)]
        public string Creator { get; set; }
    }
}
