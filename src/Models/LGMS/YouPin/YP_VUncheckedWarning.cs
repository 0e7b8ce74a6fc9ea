/*
 * Holds the same reading columns as the other YouPin reading types: aging, water and viscosity
 * values with nullable level ids, temperature and a nullable Checked flag. Entity Framework
 * identifies a row by ReceiveTime, DataId, TurbineId and TurbineDescription together, in that
 * column order; DatabaseGenerated None stops it treating DataId or TurbineId as identity columns.
 */
namespace WindApi.Models.LGMS.YouPin
{
    using System;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
    
    public partial class YP_VUncheckedWarning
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
