/*
 * Describes one external database connection, mapped to the DataOrigin table. It holds the host,
 * port, database name and login needed to reach that database, plus who created the entry and on
 * which day.
 */
namespace WindApi.Models
{
    using System;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
    
    /// <summary>
    /// The Table attribute fixes the table name, so renaming the class does not rename the table.
    /// </summary>
    [Table("DataOrigin")]
    public class DataOrigin
    {
        public int Id { get; set; }
        [Required]
        [StringLength(50)]
        public string Name { get; set; }
        public int Type { get; set; }
        [Required]
        [StringLength(50)]
        public string HostAddress { get; set; }
        /// <summary>
        /// Port and Type are non-nullable ints, so an unset value is saved as 0.
        /// </summary>
        public int Port { get; set; }
        [Required]
        [StringLength(50)]
        public string DataBaseName { get; set; }
        [Required]
        [StringLength(50)]
        public string UserName { get; set; }
        [Required]
        [StringLength(50)]
        public string Password { get; set; }
        /// <summary>
        /// Stored as a date column, so only the day of CreatDate is kept and any time of day is
        /// dropped on save.
        /// </summary>
        [Column(TypeName = "date")]
        public System.DateTime CreatDate { get; set; }
        public int Creator { get; set; }
    }
}
