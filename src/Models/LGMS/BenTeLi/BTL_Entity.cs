/*
 * Describes one measured entity together with the component and turbine it belongs to, keyed by
 * entity_id. Data annotations set string length limits and mark which strings are required, which
 * Entity Framework applies when validating and when sizing columns.
 */
namespace WindApi.Models.LGMS.BenTeLi
{
    using System;
    using System.ComponentModel.DataAnnotations;
    
    public partial class BTL_Entity
    {
        [Key]
        [StringLength(64)]
        public string entity_id { get; set; }
        [Required]
        [StringLength(255)]
        public string entity_name { get; set; }
        [Required]
        [StringLength(64)]
        public string component_id { get; set; }
        [Required]
        [StringLength(255)]
        public string component_name { get; set; }
        [Required]
        [StringLength(64)]
        public string turbine_id { get; set; }
        [Required]
        [StringLength(255)]
        public string turbine_name { get; set; }
        public int type { get; set; }
        [StringLength(255)]
        public string description { get; set; }
        [StringLength(255)]
        public string description_Zh { get; set; }
        /// <summary>
        /// Nullable, so a missing sample rate stays null rather than becoming zero.
        /// </summary>
        public Nullable<double> sample_rate { get; set; }
        [StringLength(450)]
        public string unit { get; set; }
        public Nullable<int> orderby { get; set; }
    }
}
