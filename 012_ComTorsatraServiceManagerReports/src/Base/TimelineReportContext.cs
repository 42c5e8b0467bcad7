/*
 * Extends the report grid context with a timeline view. The constructor adds a toolbar toggle
 * whose click switches to the view id TIMELINE. CreateReportViewModel builds that view and leaves
 * every other id to the base.
 */
using System;
using Com.Torsatra.ServiceManager.UIComponents.BaseUIC;
using Com.Torsatra.ServiceManager.UIComponents.BaseUIC.GridNavigators;
using Com.Torsatra.ServiceManager.UIComponents.BaseUIC.GridNavigators.Base;
using Com.Torsatra.ServiceManager.UIComponents.BaseUIC.GridNavigators.Timeline;
using Com.Torsatra.ServiceManager.UIComponents.BaseUIC.TooItems;

namespace Com.Torsatra.ServiceManager.Reports.Base
{
    public class TimelineReportContext<T> : ReportGridContext where T : ITimelineDataConfig
    {
        public TimelineReportContext()
        {
            OptionCheckToolItemViewModel timelineReportToolItem = new OptionCheckToolItemViewModel(OnTimelineViewClick)
            {
                IconType = ReportIcon.TimelineChart,
                Tooltip = "Timeline view",
            };

            // OnTimelineViewClick and CreateReportViewModel must use this same key, or the click
            // would request a view this override does not build.
            toolItems.Add("TIMELINE", timelineReportToolItem);
        }


        protected override (ReportViewModel, System.Windows.Controls.UserControl) CreateReportViewModel(string viewId)
        {
            if (viewId != "TIMELINE")
            {
                return base.CreateReportViewModel(viewId);
            }

            // A new T is made on each build through its public parameterless constructor, together
            // with the list's object type and target servers.
            var model = new TimelineReportData(Activator.CreateInstance<T>(), List.TypeObject, List.GetTargetServers(), navigationService, sessionEnvironment);
            TimelineReportControl control = new TimelineReportControl();
            var viewModel = new TimelineReportViewModel(model, control);
            var view = new TimelineReportControlWrapperView(control);

            return (viewModel, view);
        }

        private void OnTimelineViewClick(ToolClickArgs args)
        {
            ChangeView("TIMELINE");
        }
    }
}
