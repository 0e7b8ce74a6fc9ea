namespace WindApi.Models.LGMS.YouSePu
{
    using System.ComponentModel.DataAnnotations;

    /// <summary>
    /// Current state of one warning type on a device.
    /// </summary>
    public class YSP_WarningCurrent
    {
        [Key]
        public int WarningCurrentId { get; set; }

        public short WarningTypeId { get; set; }

        public short DeviceId { get; set; }

        public bool? WarningState { get; set; }

        public virtual YSP_Device YSP_Device { get; set; }

        public virtual YSP_WarningType YSP_WarningType { get; set; }
    }
}
