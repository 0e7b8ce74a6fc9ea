/*
 * Entity for one received record in YouSePu. YSPContext makes it the required parent of YSP_Concn
 * and YSP_Warning rows.
 */
namespace WindApi.Models.LGMS.YouSePu
{
    using System;
    using System.Collections.Generic;
    using System.Data.Entity;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;

    public class YSP_Data
    {
        public YSP_Data()
        {
            // Both sets start empty, so children can be attached before saving without null
            // checks.
            YSP_Concn = new HashSet<YSP_Concn>();
            YSP_Warning = new HashSet<YSP_Warning>();
        }

        /// <summary>
        /// Under EF's default conventions, a single int key gets database-generated identity
        /// values, so DataID is known only after saving.
        /// </summary>
        [Key]
        public int DataID { get; set; }

        public DateTime ReceiveTime { get; set; }

        public bool? ReceiveState { get; set; }

        public virtual ICollection<YSP_Concn> YSP_Concn { get; set; }

        public virtual ICollection<YSP_Warning> YSP_Warning { get; set; }
    }
}
