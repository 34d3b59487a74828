/*
 * Starts a self-hosted Web API server at the address given as the first argument, or at
 * localhost:8080 if none is given. It registers routes and services through WebApiConfig, then
 * keeps the process alive while the server listens.
 */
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
            // Mono: each waiting receive holds a pool thread, and a race in the first accept can fault the open.
            config.MaxConcurrentRequests = 8;
            WebApiConfig.Register(config);
            using (var server = Open(config))
            {
                Console.WriteLine("Listening on " + config.BaseAddress);
                Thread.Sleep(Timeout.Infinite);
            }
        }

        /// <summary>
        /// If the open fails with an inner NullReferenceException, the server is closed and a new
        /// one is opened by recursion, with no limit on retries. Any other exception leaves the
        /// method.
        /// </summary>
        static HttpSelfHostServer Open(HttpSelfHostConfiguration config)
        {
            var server = new HttpSelfHostServer(config);
            try { server.OpenAsync().Wait(); return server; }
            catch (AggregateException e) when (e.InnerException is NullReferenceException) { server.CloseAsync().Wait(); }
            return Open(config);
        }
    }
}
