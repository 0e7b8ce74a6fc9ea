/*
 * Flat row holding a nullable reading for each of seven named gases plus Mst, a nullable state
 * flag for each of those seven gases, and the identifying DataId, ReceiveTime and DeviceId. It has
 * no navigation properties, and YSPContext relates it to no other entity.
 */
namespace WindApi.Models.LGMS.YouSePu
{
    using System;
    using System.Data.Entity;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;

    public class YSP_VConcnHistory
    {
        /// <summary>
        /// The entity key spans DataId, ReceiveTime and DeviceId. Because more than one property
        /// carries [Key], EF needs these Column orders to build it.
        /// </summary>
        [DatabaseGenerated(DatabaseGeneratedOption.None)]
        [Key]
        [Column(Order = 0)]
        public int DataId { get; set; }

        public double? H2 { get; set; }

        public double? CO { get; set; }

        public double? CO2 { get; set; }

        public double? CH4 { get; set; }

        public double? C2H2 { get; set; }

        public double? C2H4 { get; set; }

        public double? C2H6 { get; set; }

        public double? Mst { get; set; }

        /// <summary>
        /// Each state flag pairs by name with the reading above it; Mst has no flag.
        /// </summary>
        public bool? H2State { get; set; }

        public bool? COState { get; set; }

        public bool? CO2State { get; set; }

        public bool? CH4State { get; set; }

        public bool? C2H2State { get; set; }

        public bool? C2H4State { get; set; }

        public bool? C2H6State { get; set; }

        [Key]
        [Column(Order = 1)]
        public DateTime ReceiveTime { get; set; }

        [Key]
        [Column(Order = 2)]
        [DatabaseGenerated(DatabaseGeneratedOption.None)]
        public short DeviceId { get; set; }
    }
}
