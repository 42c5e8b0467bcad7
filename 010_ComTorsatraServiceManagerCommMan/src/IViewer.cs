/*
 * Contract for a view that ReloadNotifyManager registers under TypeObject, refreshes with changed
 * objects, and resets.
 */
using System;
using System.Collections.Generic;

using Com.Torsatra.ServiceManager.BizLogic;

namespace Com.Torsatra.ServiceManager.CommManagers
{
    public interface IViewer
    {
        Type TypeObject { get; }
        void Refresh(IReadOnlyList<BLBase> objects, IReadOnlyList<object> context);

        void Reset();
    }
}
