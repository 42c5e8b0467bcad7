/*
 * Hosts a grid lookup for choosing a payout table, plus View, Edit and Add buttons, all driven by
 * a PayoutTablesViewModel through the DevExpress MVVM context. SetDataContext must be called
 * before any bindings or commands exist. When the selected item's value changes, the lookup is
 * refreshed and OnPayoutTableChanged is raised. While the view model disables time-limited tables,
 * those rows are shown grey, lose focus and ignore clicks, and all three behaviours use one shared
 * check.
 */
namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Tournament
{
    using System;
    using System.Drawing;
    using System.Windows.Forms;

    using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Tournament.PayoutTable;
    using DevExpress.Data;
    using DevExpress.Utils;
    using DevExpress.Utils.MVVM;
    using DevExpress.XtraEditors;
    using DevExpress.XtraEditors.Controls;
    using DevExpress.XtraGrid;
    using DevExpress.XtraGrid.Views.Base;
    using DevExpress.XtraGrid.Views.Grid;
    using DevExpress.XtraGrid.Views.Grid.ViewInfo;
    using DevExpress.XtraLayout.Utils;

    internal partial class PayoutTableViewControl : XtraUserControl
    {
        private PayoutTablesViewModel viewModel;

        public PayoutTableViewControl()
        {
            this.InitializeComponent();

            // Sorting by structure type name first and then by value keeps rows of the same type
            // together in the popup.
            this.gridLookUpEditView.SortInfo.Add(this.structureTypeNameGridColumn, ColumnSortOrder.Ascending);
            this.gridLookUpEditView.SortInfo.Add(this.valueGridColumn, ColumnSortOrder.Ascending);
            this.gridLookUpEditView.RowStyle += this.gridLookUpEditView_RowStyle;
            this.gridLookUpEditView.FocusedRowChanged += this.gridLookUpEditView_FocusedRowChanged;
            this.gridLookUpEditView.MouseDown += this.gridLookUpEditView_MouseDown;
        }
        
        /// <summary>
        /// Called after the selected payout table's value changes. It may be left null.
        /// </summary>
        public Action OnPayoutTableChanged { get; set; }

        public void SetDataContext(PayoutTablesViewModel viewModel)
        {
            this.viewModel = viewModel;
            // The view model is also kept in a field, because the command parameters and the
            // selectability check read it directly.
            this.mvvmContext.SetViewModel(typeof(PayoutTablesViewModel), viewModel);
            
            this.InitializeBindings();
        }

        private void InitializeBindings()
        {
            var fluentAPI = this.mvvmContext.OfType<PayoutTablesViewModel>();

            fluentAPI.SetBinding(
                this.lookUpEdit.Properties,
                edit => edit.DataSource,
                vm => vm.Items);

            fluentAPI.SetBinding(
                this.lookUpEdit, 
                edit => edit.EditValue, 
                vm => vm.SelectedItem);

            fluentAPI.SetTrigger(
                vm => vm.SelectedItem.Value, 
                this.SelectedItemValueChanged);

            // Multi-binding values arrive in the order the property names are listed. true.Equals
            // and false.Equals treat null or non-boolean values as a failed condition.
            this.mvvmContext.SetMultiBinding(
                this.viewSimpleButton, 
                btn => btn.Enabled,
                new[] { "ViewEnabled", "IsNotNullSelectedItem" }, 
                objs => (true.Equals(objs[0]) && true.Equals(objs[1])));

            // View is shown in read-only mode, or for a selected item that is not editable. In
            // writable mode with no selection it is hidden.
            this.mvvmContext.SetMultiBinding(
                this.viewSimpleButton, 
                btn => btn.Visible,
                new[] { "IsReadOnly", "SelectedItem" }, 
                objs => true.Equals(objs[0]) || ((objs[1] as PayoutTableItemViewModel) is { Editable: false }));

            // Edit needs EditEnabled, a writable view and an editable selected item. A null
            // selection fails the pattern match.
            this.mvvmContext.SetMultiBinding(
                this.editSimpleButton,
                btn => btn.Enabled,
                new[] { "EditEnabled", "IsReadOnly", "SelectedItem" },
                objs => true.Equals(objs[0])
                    && false.Equals(objs[1])
                    && (objs[2] as PayoutTableItemViewModel) is { Editable: true });

            // In writable mode with a selection, exactly one of Edit and View is visible: editable
            // items show Edit and the rest show View. In read-only mode only View can appear.
            this.mvvmContext.SetMultiBinding(
                this.editSimpleButton,
                btn => btn.Visible,
                new[] { "IsReadOnly", "SelectedItem" },
                objs => false.Equals(objs[0]) && (objs[1] as PayoutTableItemViewModel) is { Editable: true });

            this.mvvmContext.SetMultiBinding(
                this.addSimpleButton, 
                btn => btn.Enabled,
                new[] { "CreateEnabled", "IsReadOnly" }, 
                objs => (true.Equals(objs[0]) && false.Equals(objs[1])));

            // Add is visible only while the view model is not read-only.
            fluentAPI.SetBinding(
                this.addSimpleButton,
                btn => btn.Visible,
                vm => vm.IsReadOnly,
                isReadOnly => !isReadOnly,
                __ => this.viewModel.IsReadOnly);

            // View and Edit receive the current SelectedItem as their parameter when they run. Add
            // takes no parameter.
            this.viewSimpleButton.BindCommand(this.viewModel.ViewCommand, () => this.viewModel.SelectedItem, this.UpdateState);
            this.editSimpleButton.BindCommand(this.viewModel.EditCommand, () => this.viewModel.SelectedItem, this.UpdateState);
            this.addSimpleButton.BindCommand(this.viewModel.AddCommand, null, this.UpdateState);
        }

        private void SelectedItemValueChanged(string value)
        {
            this.lookUpEdit.Refresh();
            this.OnPayoutTableChanged?.Invoke();
        }

        private void UpdateState(BaseButton btn, Func<bool> canExecute)
        {
        }
        
        private void lookUpEdit_CustomDisplayText(object sender, CustomDisplayTextEventArgs e)
        {
            if (e.Value is PayoutTableItemViewModel viewModel)
            {
                // The closed editor shows the structure type in brackets before the value, so type
                // X and value Y give "(X) Y".
                e.DisplayText = $"({viewModel.StructureTypeName}) {viewModel.Value}";
            }
        }

        private void gridLookUpEditView_RowStyle(object sender, RowStyleEventArgs e)
        {
            // Rows that are not payout item view models keep the default appearance.
            if (this.gridLookUpEditView.GetRow(e.RowHandle) is not PayoutTableItemViewModel payoutTable)
            {
                return;
            }

            if (this.IsPayoutTableNonSelectable(payoutTable))
            {
                e.Appearance.ForeColor = Color.Gray;
            }
        }

        private void gridLookUpEditView_FocusedRowChanged(object sender, FocusedRowChangedEventArgs e)
        {
            // The invalid handle is ignored, including the one set below when focus is cleared, so
            // clearing focus does not loop.
            if (e.FocusedRowHandle == GridControl.InvalidRowHandle)
            {
                return;
            }

            if (this.gridLookUpEditView.GetRow(e.FocusedRowHandle) is not PayoutTableItemViewModel payoutTable)
            {
                return;
            }

            if (this.IsPayoutTableNonSelectable(payoutTable))
            {
                // Removing focus stops keyboard navigation from landing on a greyed, time-limited
                // table.
                this.gridLookUpEditView.FocusedRowHandle = GridControl.InvalidRowHandle;
            }
        }

        private void gridLookUpEditView_MouseDown(object sender, MouseEventArgs e)
        {
            DXMouseEventArgs args = DXMouseEventArgs.GetMouseArgs(e);
            GridHitInfo hi = this.gridLookUpEditView.CalcHitInfo(args.Location);

            if (hi.RowHandle == GridControl.InvalidRowHandle)
            {
                return;
            }

            if (this.gridLookUpEditView.GetRow(hi.RowHandle) is not PayoutTableItemViewModel payoutTable)
            {
                return;
            }

            // Marking the click handled keeps the grid from processing it, so clicking a greyed
            // row does not select it.
            args.Handled = this.IsPayoutTableNonSelectable(payoutTable);
        }

        private bool IsPayoutTableNonSelectable(PayoutTableItemViewModel payoutTable)
        {
            // A row is blocked only when time-limited tables are disabled and the view model
            // reports this table as time-limited.
            return !this.viewModel.TimeLimitedEnabled && this.viewModel.IsTimeLimitedPayoutTable(payoutTable);
        }
    }
}
