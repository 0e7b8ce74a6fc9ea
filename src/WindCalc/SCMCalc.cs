using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using MathNet.Numerics.Statistics;
using WindApi.Point;
using WindApi.ViewModels;

namespace WindApi.WindCalc
{
    /// <summary>
    /// 变频运行数据离群值检验
    /// </summary>
    public class SCMCalc
    {
        /// <summary>
        /// Reads the CSV of 10-minute averages at path (a header line, then x in the first column
        /// and y in the second), fits y on x and flags each row whose residual is beyond three
        /// standard deviations of the residuals.
        /// </summary>
        public List<ScmViewModel> CallScmBack(string path)
        {
            var points = File.ReadLines(path).Skip(1).Where(l => l.Trim() != "").Select(l => l.Split(',')).Select(c => new DataPoint
            {
                X_Data = double.Parse(c[0], CultureInfo.InvariantCulture),
                Y_Data = double.Parse(c[1], CultureInfo.InvariantCulture)
            }).ToList();
            var list = points.Select(p => new ScmViewModel { X_Data = p.X_Data, Y_Data = p.Y_Data }).ToList();
            var fit = FittingCalc.Fit(points);
            if (fit != null)
            {
                var residuals = points.Select(p => p.Y_Data - fit(p.X_Data)).ToList();
                var limit = 3 * residuals.StandardDeviation();
                for (int i = 0; i < list.Count; i++)
                {
                    list[i].IsOutlier = Math.Abs(residuals[i]) > limit;
                }
            }
            return list;
        }
    }
}
