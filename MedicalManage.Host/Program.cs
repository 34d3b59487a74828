using System;
using System.Threading;
using System.Web.Http.SelfHost;

namespace MedicalManage.Host
{
    public static class Program
    {
        public static void Main(string[] args)
        {
            var config = new HttpSelfHostConfiguration(args.Length > 0 ? args[0] : "http://localhost:8080");
            WebApiConfig.Register(config);
            using (var server = new HttpSelfHostServer(config))
            {
                server.OpenAsync().Wait();
                Console.WriteLine("Listening on " + config.BaseAddress);
                Thread.Sleep(Timeout.Infinite);
            }
        }
    }
}
