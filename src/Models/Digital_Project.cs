/*
 * Holds one project with its name, area, customer details, contact data, agreement date and
 * contract number, plus who created it. Digital_Project_Site and Digital_Project_Inspector records
 * carry a DigitalProjectId of the same int type as Id.
 */
namespace WindApi.Models
{
    using System;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
    
    public class Digital_Project
    {
        public int Id { get; set; }
        /// <summary>
        /// ProjectName is the only required field here; every other text field is optional and
        /// capped at 50 characters.
        /// </summary>
        [Required]
        [StringLength(50)]
        public string ProjectName { get; set; }
        [StringLength(50)]
        public string Area { get; set; }
        [StringLength(50)]
        public string Service { get; set; }
        [StringLength(50)]
        public string CustomerName { get; set; }
        /// <summary>
        /// CustomerType is a nullable int whose code values are not defined in this class.
        /// </summary>
        public Nullable<int> CustomerType { get; set; }
        [StringLength(50)]
        public string CustomerAddress { get; set; }
        [StringLength(50)]
        public string Contact { get; set; }
        [StringLength(50)]
        public string Phone { get; set; }
        [StringLength(50)]
        public string Mail { get; set; }
        [StringLength(50)]
        public string Note { get; set; }
        /// <summary>
        /// Date-only column, so any time part of AgreementDate is dropped on save; CreationTime
        /// below behaves the same way.
        /// </summary>
        [Column(TypeName = "date")]
        public Nullable<System.DateTime> AgreementDate { get; set; }
        [StringLength(50)]
        public string ContractNumber { get; set; }
        [Column(TypeName = "date")]
        public Nullable<System.DateTime> CreationTime { get; set; }
        [StringLength(50)]
        public string Creator { get; set; }
    }
}
