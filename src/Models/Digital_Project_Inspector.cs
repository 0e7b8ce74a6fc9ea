/*
 * Link record pairing a project id with an inspector id, with its creator and creation day.
 */
namespace WindApi.Models
{
    using System;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
    
    public class Digital_Project_Inspector
    {
        public int Id { get; set; }
        public int DigitalProjectId { get; set; }
        public int ManagementInspectorId { get; set; }
        /// <summary>
        /// Creator is required here, unlike most models, where it is optional.
        /// </summary>
        [Required]
        [StringLength(50)]
        public string Creator { get; set; }
        /// <summary>
        /// CreationTime is not nullable, so it defaults to DateTime.MinValue if never set.
        /// </summary>
        [Column(TypeName = "date")]
        public System.DateTime CreationTime { get; set; }
    }
}
