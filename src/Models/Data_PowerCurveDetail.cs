/*
 * One speed band of a power curve, with start speed, end speed and power all kept as text.
 */
namespace WindApi.Models
{
    public class Data_PowerCurveDetail
    {
        public int Id { get; set; }
        public int PowerCurveId { get; set; }
        /// <summary>
        /// Stored as strings, so callers must parse them before comparing speeds: as text, "10"
        /// sorts before "9".
        /// </summary>
        public string StartSpeed { get; set; }
        public string EndSpeed { get; set; }
        public string PowerCurve { get; set; }
    }
}
