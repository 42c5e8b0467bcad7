/*
 * Report configuration: a read-only map of explorer descriptors by string key, and the action tree
 * list for a given explorer id.
 */
using System.Collections.Generic;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Helpers;
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.ReportsBase.Descriptors;

namespace Com.Torsatra.ServiceManager.ReportsBase
{
    public interface IReports
    {
        IReadOnlyList<ITreeConfigActionItem> GetTreeActions(string explorerId);
        IReadOnlyDictionary<string, ExplorerDescriptor> Explorers { get; }
    }
}
