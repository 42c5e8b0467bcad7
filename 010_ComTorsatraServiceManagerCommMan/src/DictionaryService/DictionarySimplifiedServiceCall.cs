/*
 * Short entry points for dictionary service calls. Each overload turns its arguments into an
 * object array and ends in the params overload, which builds a DictionaryServiceMethodCall
 * expecting type T and runs it through the task wrapper.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.BizLogic.DictionaryService;
using Com.Torsatra.ServiceManager.BizLogic.Interfaces;
using System.Threading.Tasks;


namespace Com.Torsatra.ServiceManager.CommManagers.DictionaryService
{
    public static class DictionarySimplifiedServiceCall
    {
        public static Task<DictionaryServiceResult<T>> AsyncCallTask<T>(MethodId methodId, IServer server, params object[] parameters)
        {
            // typeof(T) is the declared return type; the wrapper later casts each returned object
            // to T.
            var methodCall = new DictionaryServiceMethodCall(methodId, parameters, typeof(T), server);
            return new DictionaryServiceMethodCallTaskWrapper<T>(methodCall).Call();
        }

        public static Task<DictionaryServiceResult<T>> AsyncCallTask<T>(MethodId methodId, IServer server, IDictionaryServiceTransportable parameters)
        {
            return AsyncCallTask<T>(methodId, server, new object[]{ parameters.CreateTransport() });
        }        
        
        public static Task<DictionaryServiceResult<T>> AsyncCallTask<T>(MethodId methodId, IServer server, ITransportable parameters)
        {
            return AsyncCallTask<T>(methodId, server, new object[]{ parameters.GetTransport() });
        }

        public static Task<DictionaryServiceResult<T>> AsyncCallTask<T>(MethodId methodId, IServer server)
        {
            // With no parameters an empty array, not null, reaches the method call.
            return AsyncCallTask<T>(methodId, server, new object[] { });
        }
    }
}
