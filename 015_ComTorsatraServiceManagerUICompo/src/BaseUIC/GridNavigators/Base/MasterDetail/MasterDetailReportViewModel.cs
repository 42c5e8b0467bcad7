/*
 * Master-detail report view model that forwards data loading, filling state, selection, object
 * lists and tool items to a single ReportGridViewModel. Selection changes in that grid reach
 * SetDetails, which derived classes override to fill the detail part.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.UIComponents.BaseUIC.GridNavigators.Grid.Wpf;
using Com.Torsatra.ServiceManager.UIComponents.BaseUIC.TooItems;

namespace Com.Torsatra.ServiceManager.UIComponents.BaseUIC.GridNavigators.Base.MasterDetail
{
    public class MasterDetailReportViewModel : ReportViewModel, IMultiObjectsReportViewModel, IActionsMenuReportViewModel
    {
        protected MasterDetailReportViewModel(ReportGridViewModel reportGridViewModel)
        {
            GridViewModel = reportGridViewModel;
        }

        public ReportGridViewModel GridViewModel { get; }

        /// <summary>
        /// Subscribing goes through the forwarding event below, so the handler attaches directly to
        /// the grid view model. Clear removes it, and calling Init twice without Clear would attach
        /// it twice.
        /// </summary>
        public override void Init()
        {
            AfterSelectedObject += OnAfterSelectedObject;

            GridViewModel.Init();
        }

        public override void AddData(IReadOnlyList<BLBase> objects)
        {
            GridViewModel.AddData(objects);
        }

        public override bool IsFilled
        {
            get { return GridViewModel.IsFilled; }
        }

        public override void ApplyData()
        {
            GridViewModel.ApplyData();
        }

        public override void ClearData()
        {
            GridViewModel.ClearData();
        }

        public override void Clear()
        {
            AfterSelectedObject -= OnAfterSelectedObject;

            GridViewModel.Clear();
        }

        #region IMultiObjectsReportViewModel Members

        /// <summary>
        /// Add and remove forward to GridViewModel.AfterSelectedObject, so this object keeps no
        /// handler list of its own.
        /// </summary>
        public event EventHandler<ChangeObjectEventArgs> AfterSelectedObject
        {
            add
            {
                GridViewModel.AfterSelectedObject += value;
            }
            remove
            {
                GridViewModel.AfterSelectedObject -= value;
            }
        }

        public IReadOnlyList<BLBase> SelectedObjects
        {
            get { return GridViewModel.SelectedObjects; }
        }

        public IReadOnlyList<BLBase> GetObjects()
        {
            return GridViewModel.GetObjects();
        }

        #endregion

        /// <summary>
        /// Passes the objects carried by the selection event to SetDetails.
        /// </summary>
        private void OnAfterSelectedObject(object sender, ChangeObjectEventArgs e)
        {
            SetDetails(e.Objects);
        }

        /// <summary>
        /// Does nothing here; derived classes use it to fill the detail view from the selected
        /// objects.
        /// </summary>
        protected virtual void SetDetails(IReadOnlyList<BLBase> selectedObjects)
        {
        }

        #region IActionsMenuReportViewModel Members

        public ObservableCollection<BaseToolItemViewModel> ToolItems
        {
            get { return GridViewModel.ToolItems; }
        }

        public void SetToolItems(IReadOnlyList<BaseToolItemViewModel> toolItems)
        {
            GridViewModel.SetToolItems(toolItems);
        }

        #endregion
    }
}
