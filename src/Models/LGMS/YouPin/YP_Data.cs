/*
 * Entity holding a receive time and an optional receive state, and owning the YP_Info rows that
 * YPContext ties to it through a required relation.
 */
namespace WindApi.Models.LGMS.YouPin
{
    using System;
    using System.Collections.Generic;
    using System.Data.Entity;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;

    public class YP_Data
    {
        public YP_Data()
        {
            // Starts as an empty set so children can be added before the entity is saved.
            YP_Info = new HashSet<YP_Info>();
        }

        [Key]
        public int DataId { get; set; }

        public DateTime ReceiveTime { get; set; }

        public bool? ReceiveState { get; set; }

        public virtual ICollection<YP_Info> YP_Info { get; set; }
    }
}
