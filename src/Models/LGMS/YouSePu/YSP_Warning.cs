/*
 * Warning entity with three required parents in YSPContext: a YSP_Data, a YSP_Device and a
 * YSP_WarningType.
 */
namespace WindApi.Models.LGMS.YouSePu
{
    using System.Data.Entity;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;

    public class YSP_Warning
    {
        /// <summary>
        /// The single int key makes WarningId database-generated under EF's defaults.
        /// </summary>
        [Key]
        public int WarningId { get; set; }

        public short WarningTypeId { get; set; }

        /// <summary>
        /// DeviceId and DataID match the key names of YSP_Device and YSP_Data, so EF's convention
        /// uses them as foreign keys. Their non-nullable types fit the required relations.
        /// </summary>
        public short DeviceId { get; set; }

        public bool? WarningState { get; set; }

        public int DataID { get; set; }

        public bool? IsFirst { get; set; }

        public bool? Checked { get; set; }

        public virtual YSP_Data YSP_Data { get; set; }

        public virtual YSP_Device YSP_Device { get; set; }

        public virtual YSP_WarningType YSP_WarningType { get; set; }
    }
}
