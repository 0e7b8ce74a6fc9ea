namespace WindApi.Models.LGMS.YouSePu
{
    using System.ComponentModel.DataAnnotations;

    /// <summary>
    /// Concentration of one gas measured by a device in one data record.
    /// </summary>
    public class YSP_Concn
    {
        [Key]
        public int ConcnId { get; set; }

        public int DataId { get; set; }

        public short DeviceId { get; set; }

        public short GasId { get; set; }

        public double? Concn { get; set; }

        public virtual YSP_Data YSP_Data { get; set; }

        public virtual YSP_Device YSP_Device { get; set; }

        public virtual YSP_Gas YSP_Gas { get; set; }
    }
}
