/*
 * Exposes a ReportGrid through the printable and layout-storing report view interfaces by
 * delegating each member to the wrapped grid; the base wrapper receives the same grid. Layout
 * capture and restore both pass through unchanged, so the IStoreLayout object is whatever the grid
 * produces and accepts.
 */
using System;

using Com.Torsatra.ServiceManager.UIComponents.BaseUIC.GridNavigators.Base;

namespace Com.Torsatra.ServiceManager.UIComponents.BaseUIC.GridNavigators
{
    #region ReportGridWrapperView

    public class ReportGridWrapperView : ReportControlWrapperView, IPrintableReportView, IStoreLayoutReportView
    {
        #region Public Events

        /// <summary>
        /// No backing field: handlers are attached straight to the grid's event, so they fire when
        /// the grid raises it, and removing one needs the same delegate.
        /// </summary>
        public event EventHandler<EventArgs> ViewLayout
        {
            add => reportGrid.ViewLayout += value;
            remove => reportGrid.ViewLayout -= value;
        }

        #endregion

        #region Public Methods and Operators

        public ReportGridWrapperView(ReportGrid reportGrid)
            : base(reportGrid)
        {
            this.reportGrid = reportGrid;
        }

        #endregion

        #region Fields

        private readonly ReportGrid reportGrid;

        #endregion

        public void Print()
        {
            reportGrid.Print();
        }

        public IStoreLayout GetStoreLayout()
        {
            return reportGrid.GetStoreLayout();
        }

        public void RestoreLayout(IStoreLayout storeLayout)
        {
            reportGrid.RestoreLayout(storeLayout);
        }

    }

    #endregion
}
