/*
 * Abstract base for report view models, defining the init, load, fill and clear steps that a
 * report view implements.
 */
using System.Collections.Generic;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.UIComponents.WPF;

namespace Com.Torsatra.ServiceManager.UIComponents.BaseUIC.GridNavigators.Base
{
    public abstract class ReportViewModel : BaseViewModel
    {
        public abstract void Init();
        public abstract void AddData(IReadOnlyList<BLBase> objects);
        public abstract bool IsFilled { get; }
        public abstract void ApplyData();
        public abstract void ClearData();
        public abstract void Clear();

        public virtual void UpdateData(IReadOnlyList<BLBase> objects)
        {
            RefreshData(objects);
        }

        /// <summary>
        /// Replaces the data: ClearData runs before AddData, so earlier objects are dropped.
        /// </summary>
        public void RefreshData(IReadOnlyList<BLBase> objects)
        {
            ClearData();
            AddData(objects);
        }
    }
}
