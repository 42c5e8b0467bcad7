/*
 * Runs calls on an IWebService synchronously, letting another thread abort the wait. The static
 * constructor sets process-wide ServicePointManager options once, before first use; each instance
 * owns one CancellationTokenSource shared by all its calls, while the service itself is not
 * disposed here.
 */
using System;
using System.Net;
using System.Net.Security;
using System.Threading;
using Microsoft.VisualStudio.Threading;

namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class WebServiceController : IDisposable
    {
        private readonly IWebService service;
        private readonly CancellationTokenSource cancellationTokenSource;

        /// <summary>
        /// These settings affect every ServicePointManager-based connection in the process: TLS 1.2
        /// only, up to 100 connections per endpoint, and certificates accepted only without SSL
        /// policy errors.
        /// </summary>
        static WebServiceController()
        {
            ServicePointManager.DefaultConnectionLimit = 100;
            ServicePointManager.Expect100Continue = true;

            ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12;

            ServicePointManager.ServerCertificateValidationCallback +=
                (sender, certificate, chain, sslPolicyErrors) => sslPolicyErrors == SslPolicyErrors.None;
        }

        public WebServiceController(IWebService service)
        {
            this.service = service;
            this.cancellationTokenSource = new CancellationTokenSource();
        }

        public object CallMethod(string method, params object[] param)
        {
            try
            {
                // WithCancellation stops only the wait, not the underlying call. Once aborted, the
                // token stays cancelled, so every later call fails at once with a cancellation
                // exception.
                return this.service.Call(method, param).WithCancellation(this.cancellationTokenSource.Token).Result;
            }
            catch (AggregateException ex)
            {
                // Result wraps failures in AggregateException; the first inner one is rethrown
                // instead.
                throw ex.InnerException;
            }
        }

        public void AbortService() => this.cancellationTokenSource.Cancel();

        /// <summary>
        /// After Dispose, AbortService or CallMethod throw ObjectDisposedException.
        /// </summary>
        public void Dispose() => this.cancellationTokenSource.Dispose();
    }
}
