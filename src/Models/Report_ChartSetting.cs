/*
 * Describes one chart within a setting: a chart id as text, chart type, calc and query ids, a
 * title and the X and Y parameter names.
 */
namespace WindApi.Models
{
    using System;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
    
    public class Report_ChartSetting
    {
        public int Id { get; set; }
        /// <summary>
        /// SettingId is nullable, so a chart setting may exist without a SettingId.
        /// </summary>
        public Nullable<int> SettingId { get; set; }
        /// <summary>
        /// ChartId is text while the other ids here are nullable ints.
        /// </summary>
        [StringLength(50)]
        public string ChartId { get; set; }
        public Nullable<int> ChartType { get; set; }
        public Nullable<int> CalcId { get; set; }
        public Nullable<int> QueryId { get; set; }
        [StringLength(50)]
        public string Title { get; set; }
        [StringLength(50)]
        public string X_Param { get; set; }
        [StringLength(50)]
        public string Y_Param { get; set; }
        [Column(TypeName = "date")]
        public Nullable<System.DateTime> CreationTime { get; set; }
        [StringLength(50)]
        public string Creator { get; set; }
    }
}
