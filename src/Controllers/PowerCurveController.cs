/*
 * Stores and lists power curves. Create inserts the curve header, takes the id it returns and
 * writes that id into each detail row before inserting it. Get returns every stored curve as UTF-8
 * JSON.
 */
using Newtonsoft.Json;
using System.Net.Http;
using System.Web.Http;
using WindApi.DAL;
using WindApi.Models;
using WindApi.ViewModels;

namespace WindApi.Controllers
{
    public class PowerCurveController : ApiController
    {


        /// <summary>
        /// The view model is bound from the query string through [FromUri], even though the action
        /// writes data.
        /// </summary>
        [HttpGet]
        public void Create([FromUri]PowerCurveViewModel powerCurveViewModel)
        {
            // The header must be inserted first, because its id becomes every detail's
            // PowerCurveId. Each insert uses a new PowerCurve_DAL.
            var powerCurveId = new PowerCurve_DAL().InsertPowerCurve(powerCurveViewModel.powerCurve);
            foreach (var item in powerCurveViewModel.powerCurveDetails)
            {
                item.PowerCurveId = powerCurveId;
                new PowerCurve_DAL().InsertPowerCurveDetail(item);
            }

        }

        [HttpGet]
        [HttpPost]
        public HttpResponseMessage Get()
        {
            // Returns every stored power curve as JSON, to a GET or a POST.
            var list = new PowerCurve_DAL().GetPowerList();

            var res = JsonConvert.SerializeObject(list);
            return new HttpResponseMessage { Content = new StringContent(res, System.Text.Encoding.UTF8, "application/json") };            
         }
    }
}
