/*
 * Maps one standard column name to a source column name or number within the template given by
 * TemplateId.
 */
namespace WindApi.Models
{
    using System;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
    
    public class Parse_Correspond
    {
        public int Id { get; set; }
        public int TemplateId { get; set; }
        [StringLength(50)]
        public string StandardColumnName { get; set; }
        [StringLength(50)]
        public string ColumnName { get; set; }
        /// <summary>
        /// ColumnNumber is nullable and ColumnName optional, so a mapping may carry a name, a
        /// number, both or neither.
        /// </summary>
        public Nullable<int> ColumnNumber { get; set; }
        [Column(TypeName = "date")]
        public Nullable<System.DateTime> CreationTime { get; set; }
        [StringLength(50)]
        public string Creator { get; set; }
    }
}
