/*
 * Get returns the latest per-gas snapshot of one YouSePu device as UTF-8 JSON, built by
 * YSPLastInfo_BLL.GetLastInfo. The other actions return fixed values or do nothing.
 */
using Newtonsoft.Json;
using System.Collections.Generic;
using System.Net.Http;
using System.Web;
using System.Web.Http;
using WindApi.DAL.LGMS.YouSePu;
using WindApi.Models.LGMS.YouSePu;
using WindApi.ViewModels.YouSePu;
using WindApi.BLL.LGMS.YouSePu;

namespace WindApi.Controllers
{
    public class YouSePuController : ApiController
    {
        public HttpResponseMessage Get(int? deviceid = null) 
        {
            // A request without deviceid reads device 1, so GetLastInfo never gets null from here.
            if (!deviceid.HasValue) 
            {
                deviceid = 1;            
            }

            YSPLastInfo_BLL lastInfoBll = new YSPLastInfo_BLL();
            // One entry per gas. Each entry carries the same last data record along with that
            // gas's concentration and warning state.
            List<YSP_Info2> list = lastInfoBll.GetLastInfo(deviceid);
            var res = JsonConvert.SerializeObject(list);
            return new HttpResponseMessage { Content = new StringContent(res, System.Text.Encoding.UTF8, "application/json") };            
        }

        // GET api/<controller>/5
        public string Get(int id)
        {
            // The id does not affect the reply.
            return "value";
        }

        // POST api/<controller>
        public void Post([FromBody]string value)
        {
        }

        // PUT api/<controller>/5
        public void Put(int id, [FromBody]string value)
        {
        }

        // DELETE api/<controller>/5
        public void Delete(int id)
        {
        }
    }
}
