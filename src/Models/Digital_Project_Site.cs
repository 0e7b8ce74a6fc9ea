/*
 * Link record pairing a project id with a site id, with its creator and creation day.
 */
namespace WindApi.Models
{
    using System;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
    
    public class Digital_Project_Site
    {
        public int Id { get; set; }
        public int DigitalProjectId { get; set; }
        public int DigitalSiteId { get; set; }
        /// <summary>
        /// Creator is required here, so a link without a creator fails validation.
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
