/*
 * Adds to IFindObjectService an asynchronous Find that searches by one mask string.
 */
using System.Threading.Tasks;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Common.FindObjects.Common
{
    interface IFindSingleObjectService<T> : IFindObjectService<T>
    {
        Task<FindObjects<T>> Find(string mask);
    }
}
