/*
 * Holds one parse template's information text with its creator and creation day.
 */
namespace WindApi.Models
{
    using System;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
    
    public class Parse_Template
    {
        public int Id { get; set; }
        /// <summary>
        /// TemplateInformation is capped at 50 characters, so longer text fails validation.
        /// </summary>
        [StringLength(50)]
        public string TemplateInformation { get; set; }
        [Column(TypeName = "date")]
        public Nullable<System.DateTime> CreationTime { get; set; }
        [StringLength(50)]
        public string Creator { get; set; }
    }
}
