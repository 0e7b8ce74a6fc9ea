using System;
using System.Collections.Generic;
using System.Linq;
using System.Numerics;
using System.Reflection;
using MathNet.Numerics.IntegralTransforms;
using WindApi.DAL;
using WindApi.Models;
using WindApi.Point;

namespace WindApi.WindCalc
{
    /// <summary>
    /// 功率谱密度计算
    /// </summary>
    public class PSDCalc
    {
        /// <summary>
        /// One-sided power spectral density of the column named by blad (e.g. accfa) over the
        /// turbine's Data_PSD rows of the window, in time order; the sampling rate comes from the
        /// rows' ts spacing. Points are frequency (X) and density (Y).
        /// </summary>
        public List<DataPoint> GetPsdByTimeAndTurid(DateTime startTime, DateTime endTime, int turbineId, string blad)
        {
            PropertyInfo column = typeof(Data_PSD).GetProperty(blad, BindingFlags.Public | BindingFlags.Instance | BindingFlags.IgnoreCase);
            var samples = new PowerSpectralDensity().GetPsdByTimeAndTurid(startTime, endTime, turbineId)
                .Select(r => new { r.ts, value = (double?)column.GetValue(r) })
                .Where(s => s.ts.HasValue && s.value.HasValue).OrderBy(s => s.ts).ToList();
            var result = new List<DataPoint>();
            int n = samples.Count;
            if (n < 2)
            {
                return result;
            }
            double fs = (n - 1) / (samples[n - 1].ts.Value - samples[0].ts.Value).TotalSeconds;
            Complex[] spectrum = samples.Select(s => new Complex(s.value.Value, 0)).ToArray();
            Fourier.Forward(spectrum, FourierOptions.Matlab);
            for (int k = 0; k <= n / 2; k++)
            {
                double density = spectrum[k].Magnitude * spectrum[k].Magnitude / (fs * n);
                // Every frequency but 0 and Nyquist also stands for its negative twin.
                if (k != 0 && 2 * k != n)
                {
                    density *= 2;
                }
                result.Add(new DataPoint { X_Data = k * fs / n, Y_Data = density });
            }
            return result;
        }
    }
}
