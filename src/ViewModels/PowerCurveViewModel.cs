using System.Collections.Generic;
using WindApi.Models;

namespace WindApi.ViewModels
{
    /// <summary>
    /// A power curve with its detail rows, as PowerCurveController.Create binds it from the URI.
    /// </summary>
    public class PowerCurveViewModel
    {
        public Data_PowerCurve powerCurve { get; set; }
        public List<Data_PowerCurveDetail> powerCurveDetails { get; set; }
    }
}
