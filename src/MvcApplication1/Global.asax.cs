/*
 * At application start, registers Web API routes, then global MVC filters, then authentication
 * setup, in that order.
 */
using System.Web.Http;
using System.Web.Mvc;

namespace MvcApplication1
{
    public class MvcApplication : System.Web.HttpApplication
    {
        protected void Application_Start()
        {
            WebApiConfig.Register(GlobalConfiguration.Configuration);
            FilterConfig.RegisterGlobalFilters(GlobalFilters.Filters);
            AuthConfig.RegisterAuth();
        }
    }
}
