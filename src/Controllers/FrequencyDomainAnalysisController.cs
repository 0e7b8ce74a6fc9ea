/*
 * Computes PSD spectra for one or more turbines over a time range. The comma-separated turbine ids
 * are split, PSDCalc is run once per id with the same times and blad value, and each point list is
 * wrapped in a PSD_3D_Point tagged with its turbine id. The list is returned as UTF-8 JSON.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Reflection.Emit;
using System.Runtime.CompilerServices;
using System.Text;
using System.Web.Http;
using System.Web.Mvc;
using WindApi.Helper;
using WindApi.Point;
using WindApi.ViewModels;
using WindApi.WindCalc;

namespace WindApi.Controllers
{
    /// <summary>
    /// 频域分析
    /// </summary>
    public class FrequencyDomainAnalysisController : ApiController
    {
        public HttpResponseMessage GetPsdByTimeAndTurid(DateTime startTime, DateTime endTime, string turbineId, string blad)
        {
            // "3,7" gives two spectra in request order, and a repeated id is computed twice. An
            // empty or non-numeric piece, such as from a trailing comma, makes Convert.ToInt32
            // throw a FormatException.
            string[] tids = turbineId.Split(',');
            List<PSD_3D_Point> list = new List<PSD_3D_Point>();
            {
                foreach (string tid in tids)
                {
                    // A new PSDCalc is made for each turbine, so no result is shared between ids.
                    List<DataPoint> points = new PSDCalc().GetPsdByTimeAndTurid(startTime, endTime, Convert.ToInt32(tid), blad);
                    PSD_3D_Point data = new PSD_3D_Point { turbineId = Convert.ToInt32(tid), points = points };
                    list.Add(data);
                }
            }
            // Serialised by hand, as the other controllers do: Json.NET has no length limit for
            // spectra of several turbines.
            var res = JsonConvert.SerializeObject(list);
            return new HttpResponseMessage { Content = new StringContent(res, Encoding.UTF8, "application/json") };
        }

    }
}
