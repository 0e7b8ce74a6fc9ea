/*
 * Get(int? tancheId) reads the latest YouPin data for a tancheId directly through
 * YPData_DAL.GetLastData and returns it as UTF-8 JSON. The other actions return fixed values or do
 * nothing.
 */
using Newtonsoft.Json;
using System.Net.Http;
using System.Web;
using System.Web.Http;
using WindApi.DAL.LGMS.YouPin;
using WindApi.Models.LGMS.YouPin;

namespace WindApi.Controllers
{
    public class YouPinController :ApiController
    {
        public HttpResponseMessage Get(int? tancheId) 
        {
            // The business layer is not involved here, and a null tancheId reaches the DAL
            // unchanged.
            var data = new YPData_DAL().GetLastData(tancheId);
            var res = JsonConvert.SerializeObject(data);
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
