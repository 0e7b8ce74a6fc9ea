/*
 * Web API controller with no actions, so it handles no requests.
 */
using System.Web;
using System.Web.Http;

namespace WindApi.Controllers
{
    public class PlayBackController : ApiController
    {
    }
}
