/*
 * Contract for objects that name their default explorer.
 */
namespace Com.Torsatra.ServiceManager.BizLogic.Interfaces
{
    public interface IExplorable
    {
        string DefaultExplorer { get; }
    }
}
