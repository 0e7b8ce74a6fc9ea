/*
 * Maps a numeric StateId to a required State name.
 */
namespace WindApi.Models
{
    using System;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
    
    public class Inspection_State
    {
        public int Id { get; set; }
        /// <summary>
        /// StateId is separate from the key Id, and nothing here makes it unique.
        /// </summary>
        public int StateId { get; set; }
        [Required]
        [StringLength(50)]
        public string State { get; set; }
        [Column(TypeName = "date")]
        public Nullable<System.DateTime> CreationTime { get; set; }
        [StringLength(50)]
        public string Creator { get; set; }
    }
}
