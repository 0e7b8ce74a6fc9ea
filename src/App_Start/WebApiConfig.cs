using System.Web.Http;

namespace WindApi
{
    public static class WebApiConfig
    {
        /// <summary>
        /// Every action is reached by its name, e.g. api/FitRelation/GetDataTime?queryId=1; answers
        /// are JSON.
        /// </summary>
        public static void Register(HttpConfiguration config)
        {
            config.Routes.MapHttpRoute(
                name: "DefaultApi",
                routeTemplate: "api/{controller}/{action}/{id}",
                defaults: new { id = RouteParameter.Optional }
            );
            config.Formatters.Remove(config.Formatters.XmlFormatter);
        }
    }
}
