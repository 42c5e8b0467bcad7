/*
 * Fills the details view of one requested report from the bean, acting as the view's presenter.
 * Load copies the header fields first. It then either builds the player column list for the two
 * player report types or hides that section. Last, it adds one row for each filter property whose
 * value is not null. The bean must already hold RequestedReport when Load runs.
 */
using System;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.RequestReport.Report;
using System.Collections.Generic;
using System.Linq;
using static Com.Torsatra.ServiceManager.Reports.Reports.Global.RequestReport.Report.RequestedReportFilterViewFormatter;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Utils;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.RequestReport.ViewReport
{
    internal class ViewRequestReportDetailsPresenter
    {
        private readonly ViewRequestReportDetailsForm view;
        private readonly ViewRequestReportDetailsBean bean;

        public ViewRequestReportDetailsPresenter(ViewRequestReportDetailsForm view, ViewRequestReportDetailsBean bean)
        {
            this.view = view;
            view.SetPresenter(this);
            this.bean = bean;
        }

        public void Show()
        {
            view.Show();
        }

        public void Load()
        {
            var requestedReport = bean.RequestedReport;
            view.SetReportType(requestedReport.ReportType.GetCurrentItemText);
            view.SetRequested(requestedReport.Requested);
            view.SetCurrentStatus(requestedReport.StatusString);
            view.SetReportId(((BLBaseGUID)requestedReport.Guid).ToShortString());
            view.SetInitiator(requestedReport.Initiator);
            view.SetCompleted(requestedReport.Completed);

            var requestedReportTypes = bean.RequestedReportTypes;
            var reportType = requestedReport.ReportType.Selected;

            // Only ActivePlayersList and TopPlayers build the column list, because the cast in
            // AddPlayerVisibleColumns depends on their filter views. Every other report type hides
            // the section.
            if (reportType.Equals(requestedReportTypes.ActivePlayersList))
            {
                AddPlayerVisibleColumns(bean.ActivePlayersListColumnsConfig);
            }
            else
            if (reportType.Equals(requestedReportTypes.TopPlayers))
            {
                AddPlayerVisibleColumns(bean.TopPlayersColumnsConfig);
            }
            else
            {
                view.HideVisibleColumns();
            }

            // Null values are dropped here, which also keeps AddItem from calling GetType on null.
            // If nothing is left, the no-filters notice stays and no rows are added.
            var propertyFormats = GetPropertyFormats(requestedReport.FilterView)
                .Where(tuple => tuple.Item2 != null).ToList();
            if (propertyFormats.Any())
            {
                view.HideNoFilters();
                foreach (var tuple in propertyFormats)
                {
                    AddItem(tuple.Item1, tuple.Item2);
                }
            }
        }

        private static IReadOnlyList<(string, object)> GetPropertyFormats(BLBaseReportFilterView filterView)
        {
            return RequestedReportFilterViewFormatter.GetFormatter(filterView).GetProperties(filterView);
        }

        private void AddPlayerVisibleColumns(IReadOnlyList<BLIdentifiableValuesGroup> valuesGroups)
        {
            // This local shadows the view field, so the form is reached through this.view. The
            // cast throws if the filter view does not implement IPlayerVisibleColumnsFilterView.
            var view = (IPlayerVisibleColumnsFilterView)bean.RequestedReport.FilterView;
            var groups = new List<ICollection<string>>();
            var visibleColumnIds = view.VisibleColumnIds;
            if (visibleColumnIds != null && visibleColumnIds.Any())
            {
                foreach (var valuesGroup in valuesGroups)
                {
                    // Keeps the captions whose key is among the selected ids and drops any group
                    // left empty. For example, ids {a, c} with groups {a: Name, b: Level} and {b:
                    // Level} give a single group [Name].
                    var values = valuesGroup.Values.Where(pair => visibleColumnIds.Contains(pair.Key))
                        .Select(pair => pair.Value).ToList();
                    if (!values.IsEmpty())
                    {
                        groups.Add(values);
                    }
                }
            }
            else
            {
                // The section is hidden, yet the empty list still goes to AddPlayersListColumns
                // below.
                this.view.HideVisibleColumns();
            }

            this.view.AddPlayersListColumns(groups);
        }

        private void AddItem(string caption, object value)
        {
            // A string becomes a single value row and a (bool, list) tuple a multi-value row. Any
            // other type throws TorsatraException naming that type.
            switch (value)
            {
                case string text:
                    view.AddValue(caption, text);
                    break;
                case ValueTuple<bool, IReadOnlyList<string>> column:
                    view.AddValues(caption, column);
                    break;
                default:
                    throw new General.TorsatraException($"Unsupported type: {value.GetType()}");
            }
        }
    }
}
