/*
 * Stores whether one entity, identified by an integer type and a required string id of up to 50
 * characters, is shown.
 */
namespace WindApi.Models.LGMS.BenTeLi
{
    using System.ComponentModel.DataAnnotations;
    
    public partial class BTL_ShowConfig
    {
        public int Id { get; set; }
        public int EntityType { get; set; }
        [Required]
        [StringLength(50)]
        public string EntityId { get; set; }
        public bool IsShown { get; set; }
    }
}
