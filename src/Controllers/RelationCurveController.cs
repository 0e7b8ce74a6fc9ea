/*
 * Passes queryId, the x and y parameter names and a fixed "1" to SqlHelper.GetTurbData, and
 * returns the result as UTF-8 JSON.
 */
using Newtonsoft.Json;
using System.Net.Http;
using System.Text;
using System.Web.Http;
using System.Web.Mvc;
using WindApi.Helper;
using WindApi.Point;

namespace WindApi.Controllers
{
    public class RelationCurveController : ApiController
    {
        public HttpResponseMessage GetRelationCurveData(int queryId, string title, string x_param, string y_param)
        {
            var turbData = new SqlHelper().GetTurbData(queryId, x_param, y_param,"1");
            var res = JsonConvert.SerializeObject(turbData);
            return new HttpResponseMessage { Content = new StringContent(res, Encoding.UTF8, "application/json") };

        }
    }
}
