using System;
using System.Collections.Generic;
using System.Linq;
using WindApi.Helper;
using WindApi.Point;

namespace WindApi.WindCalc
{
    /// <summary>
    /// 概率分布计算
    /// </summary>
    public class ParamDistributionCalc
    {
        /// <summary>
        /// Counts the turbine's values of param into bin equal bins from their minimum to their
        /// maximum: points of bin centre (X) and share of the values (Y).
        /// </summary>
        public List<DataPoint> GetParamDistributionData(DateTime startTime, DateTime endTime, string param, int bin, int turbineId)
        {
            var values = new SqlHelper().GetParamDistributionData(startTime, endTime, param, turbineId)
                .Select(p => p.X_Data).Where(v => !double.IsNaN(v)).ToList();
            var result = new List<DataPoint>();
            if (values.Count == 0)
            {
                return result;
            }
            double min = values.Min();
            double width = (values.Max() - min) / bin;
            var counts = new int[bin];
            foreach (var v in values)
            {
                // The maximum falls into the last bin; with all values equal, every one is in the first.
                counts[width == 0 ? 0 : Math.Min((int)((v - min) / width), bin - 1)]++;
            }
            for (int i = 0; i < bin; i++)
            {
                result.Add(new DataPoint { X_Data = min + (i + 0.5) * width, Y_Data = (double)counts[i] / values.Count });
            }
            return result;
        }
    }
}
