/*
 * Has the same shape as Data_KPI_ErrorType, but ends with Stop_Time instead of a power figure. The
 * casing of several names differs, such as Ts_State and Whether_Included.
 */
namespace WindApi.Models
{
    using System;
    using System.ComponentModel.DataAnnotations;
    
    public class Data_KPI_Errortime
    {
        public int Id { get; set; }
        public Nullable<int> SiteId { get; set; }
        [StringLength(128)]
        public string TurbineId { get; set; }
        [StringLength(50)]
        public string errorType { get; set; }
        [StringLength(100)]
        public string ErrorDescription { get; set; }
        [StringLength(50)]
        public string Ts_State { get; set; }
        [StringLength(50)]
        public string Contract_Category { get; set; }
        public Nullable<bool> Whether { get; set; }
        public Nullable<bool> Whether_Included { get; set; }
        /// <summary>
        /// Stop_Time is nullable, so a missing time is null rather than zero.
        /// </summary>
        public Nullable<double> Stop_Time { get; set; }
    }
}
