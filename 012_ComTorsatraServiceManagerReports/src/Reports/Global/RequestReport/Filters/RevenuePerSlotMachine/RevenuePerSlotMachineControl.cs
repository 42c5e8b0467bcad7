/*
 * A DevExpress user control that edits the slot-machine availability filter through
 * RevenuePerSlotMachineViewModel. SetDataSource must be called before Save: it binds the period
 * editor to the view model's range model and copies the grouping and faces into the editors. Save
 * reads the editors back into the view model, which then writes them into the filter.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.UIComponents.BaseUIC.LayoutEditorsControl.GUIConverters;
using DevExpress.XtraEditors;
using System.Diagnostics.CodeAnalysis;
using System.Linq;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.RequestReport.Filters.RevenuePerSlotMachine
{
    [ParameterControl(typeof(RevenuePerSlotMachineAvailabilityTypeFilter))]
    [ExcludeFromCodeCoverage]
    internal partial class RevenuePerSlotMachineControl : XtraUserControl
    {
        /// <summary>
        /// Null until SetDataSource runs, so Save fails before that.
        /// </summary>
        private RevenuePerSlotMachineViewModel viewModel;

        public RevenuePerSlotMachineControl()
        {
            InitializeComponent();
        }

        public void SetDataSource(RevenuePerSlotMachineViewModel viewModel)
        {
            this.viewModel = viewModel;

            reportingPeriodDateTimeRangeControl.SetDataContext(viewModel.DateTimeRangeViewModel);

            SetData();
        }

        private void SetData()
        {
            // Index 0 is the "weeks" item and index 1 is "months", following the designer's item
            // order.
            grupByPeriodRadioGroup.SelectedIndex = viewModel.GroupByWeeks ? 0 : 1;
            facesCheckedComboBoxEdit.AddItems(viewModel.Faces);
            facesCheckedComboBoxEdit.SetSelectedItems(viewModel.SelectedFaces.ToList());
        }

        public void Save()
        {
            // Any index other than 0, including no selection, is taken as months.
            viewModel.GroupByWeeks = grupByPeriodRadioGroup.SelectedIndex == 0;
            viewModel.SelectedFaces = facesCheckedComboBoxEdit.GetSelectedItems<string>().ToList();
            // The view model's properties must be set first, because its Save copies them into the
            // filter.
            viewModel.Save();
        }
    }
}
