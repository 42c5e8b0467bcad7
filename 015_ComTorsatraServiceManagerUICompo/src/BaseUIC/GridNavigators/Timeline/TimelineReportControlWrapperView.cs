/*
 * Adapts a TimelineReportControl to the printable and layout-storing report view interfaces. The
 * same control is also handed to the base class. Printing, saving the layout and restoring it are
 * each passed straight to the wrapped control, so the wrapper keeps no state of its own.
 */
using Com.Torsatra.ServiceManager.UIComponents.BaseUIC.GridNavigators.Base;
using System;

namespace Com.Torsatra.ServiceManager.UIComponents.BaseUIC.GridNavigators.Timeline
{
    public class TimelineReportControlWrapperView : ReportControlWrapperView, IPrintableReportView, IStoreLayoutReportView
    {
        private readonly TimelineReportControl timelineReportControl;

        public TimelineReportControlWrapperView(TimelineReportControl timelineReportControl)
            : base(timelineReportControl)
        {
            this.timelineReportControl = timelineReportControl;
        }

        public void Print()
        {
            timelineReportControl.Print();
        }

        public IStoreLayout GetStoreLayout()
        {
            return timelineReportControl.GetStoreLayout();
        }

        public void RestoreLayout(IStoreLayout storeLayout)
        {
            timelineReportControl.RestoreLayout(storeLayout);
        }

        /// <summary>
        /// The custom accessors attach handlers to the control's own event, so this wrapper stores
        /// no handlers. Removal must pass the same delegate that was added.
        /// </summary>
        public event EventHandler<EventArgs> ViewLayout
        {
            add
            {
                timelineReportControl.ViewLayout += value;
            }
            remove
            {
                timelineReportControl.ViewLayout -= value;
            }
        }
    }
}
