/*
 * Stores content text for a setting id, with creator and creation day.
 */
namespace WindApi.Models
{
    using System;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
    
    public class Report_Interface
    {
        public int Id { get; set; }
        public int SettingId { get; set; }
        /// <summary>
        /// Content has no length limit, unlike the other text fields.
        /// </summary>
        public string Content { get; set; }
        [Column(TypeName = "date")]
        public Nullable<System.DateTime> CreationTime { get; set; }
        [StringLength(50)]
        public string Creator { get; set; }
    }
}
