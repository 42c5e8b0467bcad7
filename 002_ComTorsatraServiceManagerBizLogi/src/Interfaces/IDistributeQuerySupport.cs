/*
 * Contract for objects that report distributed query support and accept a query id.
 */
namespace Com.Torsatra.ServiceManager.BizLogic.Interfaces
{
    public interface IDistributeQuerySupport
    {
        bool IsDistributeQuerySupport { get; }

        void SetQuery(string queryId);
    }
}
