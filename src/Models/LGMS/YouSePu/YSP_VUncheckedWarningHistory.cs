/*
 * Flat warning row with the same fields and seven-part key as the first-warning shape: the
 * YSP_Warning columns plus ReceiveTime, WarningTypeName, DeviceDescription and Concn. It has no
 * navigation properties.
 */
namespace WindApi.Models.LGMS.YouSePu
{
    using System;
    using System.Data.Entity;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;

    public class YSP_VUncheckedWarningHistory
    {
        /// <summary>
        /// With several [Key] properties, EF requires the Column orders 0 to 6 to define the
        /// composite key.
        /// </summary>
        [DatabaseGenerated(DatabaseGeneratedOption.None)]
        [Key]
        [Column(Order = 0)]
        public int WarningId { get; set; }

        [Key]
        [Column(Order = 1)]
        public DateTime ReceiveTime { get; set; }

        [DatabaseGenerated(DatabaseGeneratedOption.None)]
        [Key]
        [Column(Order = 2)]
        public short WarningTypeId { get; set; }

        /// <summary>
        /// String key parts are capped at 50 characters, and identity tracking compares them along
        /// with the numeric ids.
        /// </summary>
        [Key]
        [Column(Order = 3)]
        [StringLength(50)]
        public string WarningTypeName { get; set; }

        public bool? WarningState { get; set; }

        [DatabaseGenerated(DatabaseGeneratedOption.None)]
        [Key]
        [Column(Order = 4)]
        public short DeviceId { get; set; }

        [Key]
        [Column(Order = 5)]
        [StringLength(50)]
        public string DeviceDescription { get; set; }

        [DatabaseGenerated(DatabaseGeneratedOption.None)]
        [Key]
        [Column(Order = 6)]
        public int DataID { get; set; }

        /// <summary>
        /// These fields are nullable and not part of the key, so they do not affect which entity a
        /// row maps to.
        /// </summary>
        public bool? IsFirst { get; set; }

        public bool? Checked { get; set; }

        public double? Concn { get; set; }
    }
}
