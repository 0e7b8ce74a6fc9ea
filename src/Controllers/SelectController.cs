/*
 * Controller whose three GET actions ignore queryId and each return the same fixed pair of
 * strings.
 */
using System.Collections.Generic;
using System.Net.Http;
using System.Web.Http;
using WindApi.Helper;

namespace WindApi.Controllers
{
    public class SelectController : ApiController
    {
        public IEnumerable<string> Get(string queryId)
        {
            // The reply does not vary with queryId.
            return new string[] { "value1", "value2" };
        }

        public IEnumerable<string> GetTurbineId(string queryId)
        {
            return new string[] { "value1", "value2" };
        }

        public IEnumerable<string> GetTime(string queryId)
        {
            return new string[] { "value1", "value2" };
        }
    }
}
