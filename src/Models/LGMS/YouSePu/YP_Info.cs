namespace WindApi.Models.LGMS.YouSePu
{
    using System;
    using System.ComponentModel.DataAnnotations;
    using Newtonsoft.Json;

    /// <summary>
    /// One oil reading of a batch: aging, water, viscosity and temperature, each level id pointing
    /// at its level table.
    /// </summary>
    public class YP_Info
    {
        [Key]
        public int InfoId { get; set; }

        public int DataId { get; set; }

        public int TurbineId { get; set; }

        public double? AgingData { get; set; }

        public short? AgingLevelId { get; set; }

        public double? WaterData { get; set; }

        public short? WaterLevelId { get; set; }

        public double? ViscosityData { get; set; }

        public short? ViscosityLevelId { get; set; }

        public double? Temperature { get; set; }

        /// <summary>
        /// Left out of JSON: the batch already lists its readings.
        /// </summary>
        [JsonIgnore]
        public virtual YP_Data YP_Data { get; set; }
    }
}
