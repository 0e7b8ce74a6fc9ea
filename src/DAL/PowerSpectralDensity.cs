/*
 * Fetches, as a list, the Data_PSD rows for one turbine whose ts lies within the window, with both
 * the start and the end inclusive, through a short-lived WindFramSystemContext.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using WindApi.Models;

namespace WindApi.DAL
{
    public class PowerSpectralDensity
    {
        /// <summary>
        /// 通过起止日期和turbineId查询功率谱信息
        /// </summary>
        public List<Data_PSD> GetPsdByTimeAndTurid(DateTime startTime, DateTime endTime, int turbineId)
        {
            using (WindFramSystemContext context = new WindFramSystemContext())
            {
                return context.Data_PSD.Where(d => d.turbineId == turbineId && d.ts >= startTime && d.ts <= endTime).ToList();
            }
        }
    }
}
