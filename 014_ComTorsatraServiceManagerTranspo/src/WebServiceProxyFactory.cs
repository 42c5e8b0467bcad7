/*
 * Hands out IWebService instances, building one per (ServiceType, url) pair on first request and
 * returning that same instance afterwards. CreateService looks up and fills the cache under one
 * lock, and CreateServiceCore maps the enum to a concrete service class.
 */
using System;
using System.Collections.Generic;

namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public static class WebServiceProxyFactory
    {
        /// <summary>
        /// The cache is never emptied; it is locked, as calls from several threads use it at once.
        /// </summary>
        private static readonly IDictionary<(ServiceType, string), IWebService> serviceCache
            = new Dictionary<(ServiceType, string), IWebService>();

        public static IWebService CreateService(ServiceType serviceType, string url)
        {
            var key = (serviceType, url);

            lock (serviceCache)
            {
                if (!serviceCache.ContainsKey(key))
                    serviceCache[key] = CreateServiceCore(serviceType, url);

                return serviceCache[key];
            }
        }

        /// <summary>
        /// Report maps to CasinoManagerService; any unlisted value throws
        /// ArgumentOutOfRangeException.
        /// </summary>
        private static IWebService CreateServiceCore(ServiceType serviceType, string url) =>
            serviceType switch
            {
                ServiceType.Connection => new ConnectionManagerService(url),
                ServiceType.Dictionary => new DictionaryManagerService(url),
                ServiceType.Report => new CasinoManagerService(url),
                _ => throw new ArgumentOutOfRangeException(nameof(serviceType), serviceType, null)
            };
    }
}
