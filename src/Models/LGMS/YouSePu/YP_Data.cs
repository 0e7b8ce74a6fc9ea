/*
 * Same shape as the YouPin YP_Data, declared again in this namespace so YSPContext maps its own
 * copy. Its YP_Info set starts empty for adding children.
 */
namespace WindApi.Models.LGMS.YouSePu
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel.DataAnnotations;

    public class YP_Data
    {
        public YP_Data()
        {
            YP_Info = new HashSet<YP_Info>();
        }

        [Key]
        public int DataId { get; set; }

        public DateTime ReceiveTime { get; set; }

        public bool? ReceiveState { get; set; }

        public virtual ICollection<YP_Info> YP_Info { get; set; }
    }
}
