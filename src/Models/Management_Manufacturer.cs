/*
 * Holds one manufacturer name with its creator and creation day.
 */
namespace WindApi.Models
{
    using System;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
    
    public class Management_Manufacturer
    {
        public int Id { get; set; }
        [StringLength(50)]
        public string Manufacturer { get; set; }
        [StringLength(50)]
        public string Creator { get; set; }
        /// <summary>
        /// Date-only column, so any time part of CreationTime is dropped on save.
        /// </summary>
        [Column(TypeName = "date")]
        public Nullable<System.DateTime> CreationTime { get; set; }
    }
}
