/*
 * A report setting with a title and nullable row and column counts.
 */
namespace WindApi.Models
{
    using System;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
    
    public class Report_Setting
    {
        public int Id { get; set; }
        [StringLength(50)]
        public string Title { get; set; }
        /// <summary>
        /// RowNumber and ColumnNumber are nullable, so code that sizes a grid from them must handle
        /// null.
        /// </summary>
        public Nullable<int> RowNumber { get; set; }
        public Nullable<int> ColumnNumber { get; set; }
        [Column(TypeName = "date")]
        public Nullable<System.DateTime> CreationTime { get; set; }
        [StringLength(50)]
        public string Creator { get; set; }
    }
}
