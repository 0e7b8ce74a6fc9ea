/*
 * MVC page controller whose Index action sets the page title in ViewBag and renders its default
 * view.
 */
using System.Web.Mvc;

namespace WindApi.Controllers
{
    public class HomeController : Controller
    {
        public ActionResult Index()
        {
            ViewBag.Title = "Home Page";

            return View();
        }
    }
}
