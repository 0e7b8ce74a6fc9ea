/*
 * Maps a numeric LevelId to a required SeriousName.
 */
namespace WindApi.Models
{
    using System;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
    
    public class Inspection_Level
    {
        public int Id { get; set; }
        /// <summary>
        /// LevelId is separate from the key Id, so lookups by level must use LevelId; nothing here
        /// makes it unique.
        /// </summary>
        public int LevelId { get; set; }
        [Required]
        [StringLength(50)]
        public string SeriousName { get; set; }
        [Column(TypeName = "date")]
        public Nullable<System.DateTime> CreationTime { get; set; }
        [StringLength(50)]
        public string Creator { get; set; }
    }
}
