/*
 * An open report: its current filter, card permission, selection and shown objects, plus
 * operations to reload data, reload the report and apply data.
 */
using System.Collections.Generic;
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.ReportsBase.Descriptors;

namespace Com.Torsatra.ServiceManager.ReportsBase
{
    public interface IReportContext
    {
        BLBaseFilter CurrentFilter { get; }
        bool IsOpenCardAllowed { get; }
        void Reload();
        void ReloadReport();
        void ApplyData();
        IReadOnlyList<BLBase> GetObjectsFromView();
        IReadOnlyList<BLBase> SelectedObjects { get; }
        BLBase SelectedObject { get; }
    }
}
