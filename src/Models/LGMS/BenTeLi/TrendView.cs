/*
 * Flat read model pairing one sampled value and its time with turbine, entity and component names,
 * a Description_Zh text and a sort order.
 */
namespace WindApi.Models.LGMS.BenTeLi
{
    using System;

    public class TrendView
    {
        public string TurbineName { get; set; }

        public string EntityName { get; set; }

        public string ComponentName { get; set; }

        public string Description_Zh { get; set; }

        public double Value { get; set; }

        public DateTime SampleTime { get; set; }

        public int OrderBy { get; set; }
    }
}
