/*
 * Start creates the database schema before opening a WebServiceHost for ServicesAgent at the
 * ServiceUrl setting. Main calls Start and then sleeps forever, so the process stays alive while
 * the host serves requests.
 */
using System;
using System.Configuration;
using System.ServiceModel.Web;
using System.Threading;
using MOW.BAL;

namespace Mow.MappingServices
{
    public class Program
    {
        public static WebServiceHost Start()
        {
            DataAccess.EnsureSchema();
            var host = new WebServiceHost(typeof(ServicesAgent), new Uri(ConfigurationManager.AppSettings["ServiceUrl"]));
            host.Open();
            return host;
        }

        public static void Main()
        {
            Start();
            Console.WriteLine("Listening on " + ConfigurationManager.AppSettings["ServiceUrl"]);
            Thread.Sleep(Timeout.Infinite);
        }
    }
}
