/*
 * Get runs SCMCalc.CallScmBack on a CSV file whose path is fixed in code and returns the resulting
 * ScmViewModel list as UTF-8 JSON. The other actions return fixed values or do nothing.
 */
using Newtonsoft.Json;
using System.Collections.Generic;
using System.Net.Http;
using System.Text;
using System.Web.Http;
using WindApi.Helper;
using WindApi.Point;
using WindApi.ViewModels;
using WindApi.WindCalc;

namespace WindApi.Controllers
{
    /// <summary>
    /// 变频运行数据离群值检验
    /// </summary>
    public class ScmController : ApiController
    {
        public HttpResponseMessage Get() {
            // The path is a literal, so every call reads the same file and needs it to exist on
            // the server's disk.
            List<ScmViewModel> list = new SCMCalc().CallScmBack(@"E://Work//software//matlab//06  MatLab//06  MatLab//Polyfit//Polyfit//10min avg 2020 01-04.csv");
            var res = JsonConvert.SerializeObject(list);
            return new HttpResponseMessage { Content = new StringContent(res, Encoding.UTF8, "application/json") };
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
