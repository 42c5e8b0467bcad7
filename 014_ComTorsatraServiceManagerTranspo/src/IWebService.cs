/*
 * Declares one untyped call taking a method name and an argument array.
 */
using System.Net.Http;
using System.Threading.Tasks;

namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public interface IWebService
    {
        Task<object> Call(string method, object[] objects);
    }
}
