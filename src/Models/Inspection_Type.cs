/*
 * Maps a numeric TypeId to a required TypeName.
 */
namespace WindApi.Models
{
    using System;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
    
    public class Inspection_Type
    {
        public int Id { get; set; }
        /// <summary>
        /// TypeId is separate from the key Id, so lookups by type must use TypeId; nothing here
        /// makes it unique.
        /// </summary>
        public int TypeId { get; set; }
        [Required]
        [StringLength(50)]
        public string TypeName { get; set; }
        [Column(TypeName = "date")]
        public Nullable<System.DateTime> CreationTime { get; set; }
        [StringLength(50)]
        public string Creator { get; set; }
    }
}
