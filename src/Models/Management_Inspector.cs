/*
 * Holds one inspector's name, company, contact data and duty, whether they are external, and who
 * created the entry.
 */
namespace WindApi.Models
{
    using System;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
    
    public class Management_Inspector
    {
        public int Id { get; set; }
        [StringLength(50)]
        public string Name { get; set; }
        [StringLength(50)]
        public string Company { get; set; }
        /// <summary>
        /// Phone is text, so leading zeros and eleven-digit mobile numbers are kept.
        /// </summary>
        [StringLength(50)]
        public string TelePhone { get; set; }
        [StringLength(50)]
        public string Email { get; set; }
        [StringLength(50)]
        public string Duty { get; set; }
        /// <summary>
        /// IsOutside is nullable, so an entry can leave the inside or outside status unset.
        /// </summary>
        public Nullable<bool> IsOutside { get; set; }
        /// <summary>
        /// Named CreateTime rather than CreationTime as in most models, and stored as a date only.
        /// </summary>
        [Column(TypeName = "date")]
        public Nullable<System.DateTime> CreateTime { get; set; }
        [StringLength(50)]
        public string Creator { get; set; }
    }
}
