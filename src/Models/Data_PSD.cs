/*
 * Holds one timestamped row of readings for a turbine. No attributes are used, so column names and
 * types follow the property names and CLR types.
 */
namespace WindApi.Models
{
    using System;
    
    public class Data_PSD
    {
        public int Id { get; set; }
        /// <summary>
        /// turbineId is a non-nullable int, unlike the string TurbineId in the KPI records.
        /// </summary>
        public int turbineId { get; set; }
        public Nullable<System.DateTime> ts { get; set; }
        /// <summary>
        /// Every reading is a nullable double, so a missing value stays null rather than becoming
        /// zero.
        /// </summary>
        public Nullable<double> pwr { get; set; }
        public Nullable<double> accfa { get; set; }
        public Nullable<double> RoSpeed { get; set; }
        public Nullable<double> gboxTemp { get; set; }
        public Nullable<double> genTemp { get; set; }
        public Nullable<double> pitch { get; set; }
        public Nullable<double> accss { get; set; }
        public Nullable<double> ndir { get; set; }
        public Nullable<double> ws { get; set; }
        public Nullable<double> wd { get; set; }
    }
}
