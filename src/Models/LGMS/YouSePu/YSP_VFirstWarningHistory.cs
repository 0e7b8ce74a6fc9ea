/*
 * Flat warning row combining the YSP_Warning fields with ReceiveTime, WarningTypeName,
 * DeviceDescription and a Concn value, with no navigation properties. Its entity key is made of
 * seven properties, in Column order from WarningId through DataID.
 */
namespace WindApi.Models.LGMS.YouSePu
{
    using System;
    using System.Data.Entity;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;

    public class YSP_VFirstWarningHistory
    {
        /// <summary>
        /// EF treats two rows as the same entity only when all seven key values match. A changed
        /// type name or description therefore yields a distinct entity.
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
        /// IsFirst, Checked and Concn lie outside the key and may be null.
        /// </summary>
        public bool? IsFirst { get; set; }

        public bool? Checked { get; set; }

        public double? Concn { get; set; }
    }
}
