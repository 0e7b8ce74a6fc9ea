using System;
using System.Collections.Generic;
using System.Linq;
using WindApi.Helper;
using WindApi.Point;

namespace WindApi.WindCalc
{
    /// <summary>
    /// 拟合计算: least-squares polynomial fits of y on x.
    /// </summary>
    public class FittingCalc
    {
        /// <summary>
        /// Degree of every fitted polynomial.
        /// </summary>
        internal const int Degree = 3;

        /// <summary>
        /// The turbine's points of the query and their fitted curve.
        /// </summary>
        public Dictionary<string, List<DataPoint>> GetFittingData(int queryId, string x_param, string y_param, string turbineId)
        {
            return FitPoints(new SqlHelper().GetTurbData(queryId, x_param, y_param, turbineId));
        }

        /// <summary>
        /// timeList holds comma-separated months such as "2019-11,2019-12"; one fit per month,
        /// keyed by the month.
        /// </summary>
        public Dictionary<string, Dictionary<string, List<DataPoint>>> GetMultiTimeData(int queryId, string x_param, string y_param, string timeList, string turbineId)
        {
            var result = new Dictionary<string, Dictionary<string, List<DataPoint>>>();
            foreach (var month in timeList.Split(','))
            {
                result[month] = FitPoints(new SqlHelper().GetMultiTimeData(queryId, x_param, y_param, month, turbineId));
            }
            return result;
        }

        /// <summary>
        /// "points" are the measured points; "fitting" is the fitted curve at their x values in
        /// ascending order, empty when there are too few points to fit.
        /// </summary>
        private static Dictionary<string, List<DataPoint>> FitPoints(List<DataPoint> points)
        {
            var fitting = new List<DataPoint>();
            var fit = Fit(points);
            if (fit != null)
            {
                foreach (var x in points.Select(p => p.X_Data).Distinct().OrderBy(x => x))
                {
                    fitting.Add(new DataPoint { X_Data = x, Y_Data = fit(x) });
                }
            }
            return new Dictionary<string, List<DataPoint>> { { "points", points }, { "fitting", fitting } };
        }

        /// <summary>
        /// The fitted polynomial, or null with no more points than its degree.
        /// </summary>
        internal static Func<double, double> Fit(List<DataPoint> points)
        {
            if (points.Count <= Degree)
            {
                return null;
            }
            return MathNet.Numerics.Fit.PolynomialFunc(points.Select(p => p.X_Data).ToArray(), points.Select(p => p.Y_Data).ToArray(), Degree);
        }
    }
}
