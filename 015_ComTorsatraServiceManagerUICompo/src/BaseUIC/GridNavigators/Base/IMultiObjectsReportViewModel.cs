using System;
using System.Collections.Generic;
using Com.Torsatra.ServiceManager.BizLogic;

namespace Com.Torsatra.ServiceManager.UIComponents.BaseUIC.GridNavigators.Base
{
    /// <summary>
    /// A report view model over several objects: all of them, the selected ones and the selection
    /// changes.
    /// </summary>
    public interface IMultiObjectsReportViewModel
    {
        event EventHandler<ChangeObjectEventArgs> AfterSelectedObject;

        IReadOnlyList<BLBase> SelectedObjects { get; }

        IReadOnlyList<BLBase> GetObjects();
    }
}
