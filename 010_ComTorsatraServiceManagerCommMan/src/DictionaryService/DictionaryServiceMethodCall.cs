/*
 * Dictionary service method call that adds nothing to WebServiceMethodCall but makes its protected
 * parameter-taking constructor public.
 */
using Com.Torsatra.ServiceManager.BizLogic;

namespace Com.Torsatra.ServiceManager.CommManagers.DictionaryService
{
    public class DictionaryServiceMethodCall : WebServiceMethodCall
    {
        public DictionaryServiceMethodCall(MethodId method, object[] parameters, System.Type returnType, IServer server)
            : base(method, parameters, returnType, server)
        { }
    }
}
