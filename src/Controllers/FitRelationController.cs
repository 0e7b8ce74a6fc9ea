/*
 * Serves data for fitting and relation charts. GetFitData and GetMultiTimeData hand the query id,
 * the x and y parameter names and the turbine id to FittingCalc. GetDataTime turns the start and
 * end from SqlHelper.GetDataTime into a list of month strings. Each action serialises its result
 * with Json.NET into its own UTF-8 application/json HttpResponseMessage, instead of letting Web
 * API negotiate the format.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Text;
using System.Web.Http;
using System.Web.Mvc;
using WindApi.Helper;
using WindApi.Point;
using WindApi.WindCalc;

namespace WindApi.Controllers
{
    public class FitRelationController : ApiController
    {

        public HttpResponseMessage GetFitData(int queryId, string title, string x_param, string y_param, string turbineId)
        {
            var fittingCalc = new FittingCalc();
            //单风机实时数据的拟合曲线
            var pointDic = fittingCalc.GetFittingData(queryId, x_param, y_param, turbineId);
            var res = JsonConvert.SerializeObject(pointDic);
            return new HttpResponseMessage { Content = new StringContent(res, Encoding.UTF8, "application/json") };
        }

        public HttpResponseMessage GetDataTime(int queryId) {
            var sqlHelper = new SqlHelper();
            // The list needs at least two entries that Convert.ToDateTime can parse; with fewer,
            // the indexing below throws.
            var list = sqlHelper.GetDataTime(queryId);
            var timeList = new List<string>();
            // list[0] is the start and list[1] the end. Steps one month at a time from the first day
            // of the start's month, e.g. 2019-11-20 to 2020-01-15 gives "2019-11", "2019-12",
            // "2020-01". A start after the end gives an empty list.
            DateTime start = Convert.ToDateTime(list[0]);
            // Because dt always lands on the first of a month, the end month is included once the
            // end reaches that month's first midnight. list[1] is converted again on each pass.
            for (DateTime dt= new DateTime(start.Year, start.Month, 1);dt<=Convert.ToDateTime(list[1]);dt=dt.AddMonths(1))
            {
                var monthStr = dt.ToString("yyyy-MM");
                timeList.Add(monthStr);
            }
            var res = JsonConvert.SerializeObject(timeList);
            return new HttpResponseMessage { Content = new StringContent(res, Encoding.UTF8, "application/json") };
        }

        public HttpResponseMessage GetMultiTimeData(int queryId, string x_param, string y_param, string timeList, string turbineId)
        {
            var fittingCalc = new FittingCalc();
            // timeList is passed on as one string, and FittingCalc decides how to split it.
            var pointDic = fittingCalc.GetMultiTimeData(queryId, x_param, y_param, timeList, turbineId);
            var res = JsonConvert.SerializeObject(pointDic);
            return new HttpResponseMessage { Content = new StringContent(res, Encoding.UTF8, "application/json") };
        }
    }
}
