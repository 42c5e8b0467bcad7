/*
 * Holds either a value or an exception; IsLoaded is true whenever Error is null, including when
 * built from a null exception.
 */
using System;

namespace Com.Torsatra.ServiceManager.CommManagers.WebService
{
    public class WebServiceResult<T>
    {
        public WebServiceResult(Exception error)
        {
            Error = error;
        }

        public WebServiceResult(T value)
        {
            Value = value;
        }

        public bool IsLoaded => Error == null;

        public T Value { get; }

        public Exception Error { get; } 
    }
}
