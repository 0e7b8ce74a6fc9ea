/*
 * Stores a named query text, a data origin id and a table name.
 */
namespace WindApi.Models
{
    using System.ComponentModel.DataAnnotations;
    
    public class Data_Query
    {
        public int Id { get; set; }
        [StringLength(50)]
        public string QueryName { get; set; }
        public int DataOriginId { get; set; }
        /// <summary>
        /// QueryStatements has no length limit, but Required rejects null and, by default, empty
        /// text.
        /// </summary>
        [Required]
        public string QueryStatements { get; set; }
        [StringLength(50)]
        public string TableName { get; set; }
    }
}
