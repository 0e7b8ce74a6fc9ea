/*
 * One inspection item under a list id, with a level, a description, a type as text and a superior
 * id.
 */
namespace WindApi.Models
{
    using System;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
    
    public class Inspection_Detail
    {
        public int Id { get; set; }
        public Nullable<int> ListId { get; set; }
        public Nullable<int> InspectionLevel { get; set; }
        [StringLength(50)]
        public string Description { get; set; }
        [StringLength(50)]
        public string InspectionType { get; set; }
        /// <summary>
        /// SuperiorId is text while every other id here is an int, so comparing it with Id needs a
        /// conversion.
        /// </summary>
        [StringLength(50)]
        public string SuperiorId { get; set; }
        /// <summary>
        /// Date-only column, so any time part of CreationTime is dropped on save.
        /// </summary>
        [Column(TypeName = "date")]
        public Nullable<System.DateTime> CreationTime { get; set; }
        [StringLength(50)]
        public string Creator { get; set; }
    }
}
