/*
 * Turns a WebServiceMethodCall into a WebServiceResult holding the first returned object or the
 * first exception.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Com.Torsatra.ServiceManager.CommManagers.WebService
{
    public class WebServiceMethodCallWrapper<T> : BaseMethodCallTaskWrapper<WebServiceResult<T>, WebServiceMethodCall>
    {
        public WebServiceMethodCallWrapper(WebServiceMethodCall methodCall) : base(methodCall)
        {
        }

        protected override WebServiceResult<T> GetResult()
        {
            var exampleObjects = methodCall.ReturnedObjects.Cast<T>().ToList();
            // Only the first object is kept; an empty result makes First throw
            // InvalidOperationException.
            return new WebServiceResult<T>(exampleObjects.First());
        }

        protected override WebServiceResult<T> GetFaultResult(IReadOnlyList<Exception> exceptions)
        {
            // Later exceptions are dropped.
            return new WebServiceResult<T>(exceptions.First());
        }
    }
}
