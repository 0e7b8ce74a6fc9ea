/*
 * Records one error entry for a site and turbine. Each entry has a type, description, state,
 * contract category, two nullable flags and a PowerGeneration figure.
 */
namespace WindApi.Models
{
    using System;
    using System.ComponentModel.DataAnnotations;
    
    public class Data_KPI_ErrorType
    {
        public int Id { get; set; }
        public Nullable<int> SiteId { get; set; }
        /// <summary>
        /// TurbineId is text of up to 128 characters here, while Data_PSD keeps turbineId as an
        /// int.
        /// </summary>
        [StringLength(128)]
        public string TurbineId { get; set; }
        [StringLength(50)]
        public string errorType { get; set; }
        [StringLength(100)]
        public string ErrorDescription { get; set; }
        [StringLength(50)]
        public string ts_State { get; set; }
        [StringLength(50)]
        public string contract_category { get; set; }
        /// <summary>
        /// Whether and Whether_included are nullable bools, so readers must handle a third state,
        /// null.
        /// </summary>
        public Nullable<bool> Whether { get; set; }
        public Nullable<bool> Whether_included { get; set; }
        public Nullable<double> PowerGeneration { get; set; }
    }
}
