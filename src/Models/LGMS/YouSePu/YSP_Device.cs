/*
 * Device entity that acts as the required parent of three child sets in YSPContext. It carries a
 * required description and an optional status.
 */
namespace WindApi.Models.LGMS.YouSePu
{
    using System.Collections.Generic;
    using System.Data.Entity;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;

    public class YSP_Device
    {
        public YSP_Device()
        {
            // The collections start empty so child rows can be attached before the device is
            // saved.
            YSP_Concn = new HashSet<YSP_Concn>();
            YSP_Warning = new HashSet<YSP_Warning>();
            YSP_WarningCurrent = new HashSet<YSP_WarningCurrent>();
        }

        /// <summary>
        /// Unlike YSP_Data's key, this key is not generated, so callers choose each DeviceId and
        /// must avoid duplicates.
        /// </summary>
        [DatabaseGenerated(DatabaseGeneratedOption.None)]
        [Key]
        public short DeviceId { get; set; }

        /// <summary>
        /// EF validation on save rejects a null description or one longer than 50 characters.
        /// </summary>
        [Required]
        [StringLength(50)]
        public string DeviceDescription { get; set; }

        public bool? DeviceStatus { get; set; }

        public virtual ICollection<YSP_Concn> YSP_Concn { get; set; }

        public virtual ICollection<YSP_Warning> YSP_Warning { get; set; }

        public virtual ICollection<YSP_WarningCurrent> YSP_WarningCurrent { get; set; }
    }
}
