/*
 * Turns a finished DictionaryServiceMethodCall into a DictionaryServiceResult: the returned
 * objects on success, an unloaded result on fault.
 */
using Com.Torsatra.ServiceManager.General;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Com.Torsatra.ServiceManager.CommManagers.DictionaryService
{
    public class DictionaryServiceMethodCallTaskWrapper<T> : BaseMethodCallTaskWrapper<DictionaryServiceResult<T>, DictionaryServiceMethodCall>
    {
        public DictionaryServiceMethodCallTaskWrapper(DictionaryServiceMethodCall methodCall) : base(methodCall)
        { }

        protected override DictionaryServiceResult<T> GetResult()
        {
            // Cast runs during ToList, so any returned object not of type T throws
            // InvalidCastException.
            return new DictionaryServiceResult<T>(methodCall.ReturnedObjects.Cast<T>().ToList());
        }

        protected override DictionaryServiceResult<T> GetFaultResult(IReadOnlyList<Exception> exceptions)
        {
            // Exceptions are dropped: the caller sees IsLoaded false and Objects null.
            return new DictionaryServiceResult<T>();
        }
    }
}
