/*
 * Holds one fit setting: a title and the names of the X and Y parameters, optionally tied to a
 * query by QueryId.
 */
namespace WindApi.Models
{
    using System;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
    
    public class Data_FitRelation
    {
        public int Id { get; set; }
        /// <summary>
        /// QueryId is nullable, so a fit setting can exist with no query attached.
        /// </summary>
        public Nullable<int> QueryId { get; set; }
        [StringLength(50)]
        public string Title { get; set; }
        [StringLength(50)]
        public string X_Param { get; set; }
        [StringLength(50)]
        public string Y_Param { get; set; }
        [Column(TypeName = "date")]
        public Nullable<System.DateTime> CreationTime { get; set; }
        [StringLength(50)]
        public string Creator { get; set; }
    }
}
