/*
 * Flat warning row carrying the YSP_Warning columns together with ReceiveTime, WarningTypeName,
 * DeviceDescription and a Concn value. It has no navigation properties, and its seven-part key
 * runs from WarningId to DataID.
 */
namespace WindApi.Models.LGMS.YouSePu
{
    using System;
    using System.Data.Entity;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;

    public class YSP_VWarningHistory
    {
        /// <summary>
        /// EF needs each Column order here to assemble the composite key. Rows sharing all seven
        /// key values collapse into one tracked entity.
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
        /// This 50-character name is part of the key, so it cannot be changed on a tracked entity
        /// without it becoming a different row.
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
        /// IsFirst, Checked and Concn are nullable values outside the key.
        /// </summary>
        public bool? IsFirst { get; set; }

        public bool? Checked { get; set; }

        public double? Concn { get; set; }
    }
}
