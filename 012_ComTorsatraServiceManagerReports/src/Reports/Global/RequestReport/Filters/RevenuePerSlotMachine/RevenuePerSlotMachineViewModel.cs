/*
 * Connects the slot-machine availability filter to its edit control. SetData copies the filter's
 * grouping, face groups and selected faces into properties, and hands the filter's ReportPeriod to
 * the separate date-time range model. Save writes back only the grouping and the face selection,
 * so SetData must run before Save. The period is handled entirely through DateTimeRangeViewModel.
 */
using Com.Torsatra.ServiceManager.UIComponents.UserGUI.Date.Range;
using Com.Torsatra.ServiceManager.UIComponents.WPF;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Linq;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.RequestReport.Filters.RevenuePerSlotMachine
{
    [ExcludeFromCodeCoverage]
    internal class RevenuePerSlotMachineViewModel : BaseViewModel
    {
        /// <summary>
        /// Set only by SetData; Save needs it.
        /// </summary>
        private RevenuePerSlotMachineAvailabilityTypeFilter filter;

        private bool groupByWeeks;

        private IReadOnlyList<string> selectedFaces;

        public RevenuePerSlotMachineViewModel(DateTimeRangeViewModel dateTimeRangeViewModel)
        {
            DateTimeRangeViewModel = dateTimeRangeViewModel;
        }

        public DateTimeRangeViewModel DateTimeRangeViewModel { get; }

        public bool GroupByWeeks
        {
            get => groupByWeeks;
            set => SetPropertyValue(ref groupByWeeks, value);
        }

        /// <summary>
        /// Maps each group name to its face names, and is set only in SetData.
        /// </summary>
        public IReadOnlyDictionary<string, IReadOnlyList<string>> Faces { get; private set; }
        public IReadOnlyList<string> SelectedFaces
        {
            get => selectedFaces;
            set => SetPropertyValue(ref selectedFaces, value);
        }

        public void SetData(RevenuePerSlotMachineAvailabilityTypeFilter filter)
        {
            this.filter = filter;
            DateTimeRangeViewModel.SetDateTimeRange(filter.ReportPeriod);
            GroupByWeeks = filter.ByWeeks;
            Faces = filter.Face.GroupedItems;
            // ToList makes a new list, so later changes to SelectedFaces do not change the
            // filter's own collection.
            SelectedFaces = filter.Face.SelectedItems.ToList();
        }

        public void Save()
        {
            filter.ByWeeks = GroupByWeeks;
            // The filter is changed only here; until Save, edits stay in the view model.
            filter.Face.SelectItems(SelectedFaces.ToList());
        }
    }
}
