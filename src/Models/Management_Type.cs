/*
 * A turbine type under a manufacturer id, with impeller diameter and hub height as nullable
 * doubles.
 */
namespace WindApi.Models
{
    using System;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
    
    public class Management_Type
    {
        public int Id { get; set; }
        /// <summary>
        /// ManufacturerId is a non-nullable int, so an unset value is saved as 0.
        /// </summary>
        public int ManufacturerId { get; set; }
        [StringLength(50)]
        public string TypeName { get; set; }
        public Nullable<double> ImpellerDiam { get; set; }
        public Nullable<double> HubHeight { get; set; }
        [Column(TypeName = "date")]
        public Nullable<System.DateTime> CreationTime { get; set; }
        [StringLength(50)]
        public string Creator { get; set; }
    }
}
