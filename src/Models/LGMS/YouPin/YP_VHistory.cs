/*
 * Maps one reading with aging, water and viscosity values, each paired with a nullable level id,
 * plus temperature and a nullable Checked flag. The key combines ReceiveTime, DataId, TurbineId
 * and TurbineDescription in that order, and DatabaseGenerated None means the two integer key parts
 * come from the data rather than being generated by the database.
 */
namespace WindApi.Models.LGMS.YouPin
{
    using System;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
    
    public partial class YP_VHistory
    {
        [Key]
        [Column(Order = 0)]
        public System.DateTime ReceiveTime { get; set; }
        [Key]
        [Column(Order = 1)]
        [DatabaseGenerated(DatabaseGeneratedOption.None)]
        public int DataId { get; set; }
        public Nullable<double> AgingData { get; set; }
        public Nullable<short> AgingLevelId { get; set; }
        public Nullable<double> WaterData { get; set; }
        public Nullable<short> WaterLevelId { get; set; }
        public Nullable<double> ViscosityData { get; set; }
        public Nullable<short> ViscosityLevelId { get; set; }
        [Key]
        [Column(Order = 2)]
        [DatabaseGenerated(DatabaseGeneratedOption.None)]
        public int TurbineId { get; set; }
        [Key]
        [Column(Order = 3)]
        [StringLength(50)]
        public string TurbineDescription { get; set; }
        public Nullable<double> Temperature { get; set; }
        public Nullable<bool> Checked { get; set; }
    }
}
