/*
 * Header row for a named power curve, mapped to the Data_PowerCurve table with its creator and
 * creation day.
 */
namespace WindApi.Models
{
    using System;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
    
    [Table("Data_PowerCurve")]
    public class Data_PowerCurve
    {
        public int Id { get; set; }
        /// <summary>
        /// PowerName has no length limit, unlike Creator.
        /// </summary>
        public string PowerName { get; set; }
        [StringLength(50)]
        public string Creator { get; set; }
        [Column(TypeName = "date")]
        public Nullable<System.DateTime> CreationTime { get; set; }
    }
}
