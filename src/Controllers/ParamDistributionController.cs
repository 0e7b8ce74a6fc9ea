/*
 * Returns ParamDistributionCalc's distribution of one parameter for one turbine as UTF-8 JSON. The
 * bin argument is passed through, and the time range is fixed in code.
 */
using Newtonsoft.Json;
using System;
using System.Net.Http;
using System.Text;
using System.Web.Http;
using WindApi.Point;
using WindApi.WindCalc;

namespace WindApi.Controllers
{
    /// <summary>
    /// 概率分布
    /// </summary>
    public class ParamDistributionController : ApiController
    {

        public HttpResponseMessage Get(string param,int bin,int turbineId)
        {
            // Both bounds are literals, so every request covers the same span whatever it asks
            // for. Convert.ToDateTime parses them with the current culture.
            var startdt = Convert.ToDateTime("2016-12-15 00:35:10.657");
            var enddt = Convert.ToDateTime("2019-12-10 04:25:01.800");
            var list = new ParamDistributionCalc().GetParamDistributionData(startdt, enddt,param,bin,turbineId);
            var res = JsonConvert.SerializeObject(list);
            return new HttpResponseMessage { Content = new StringContent(res, Encoding.UTF8, "application/json") };
        }
    }
}
