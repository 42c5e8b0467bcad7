/*
 * Wraps an image combo box and View, Edit and Add buttons in one control, bound through a
 * DevExpress MVVM context to a GUID selection view model. SetDataContext has to run before the
 * control does anything: it may add a null entry, registers the view model, and sets up bindings.
 * Those bindings sync the combo items, map the selected index to SelectedItem, and drive button
 * state from the view model's flags.
 */
using System;
using System.Linq;
using System.Windows.Forms;

using DevExpress.Utils.MVVM;
using DevExpress.XtraEditors.DXErrorProvider;

using Com.Torsatra.ServiceManager.BizLogic;


namespace Com.Torsatra.ServiceManager.Reports.Common.GUI
{
    internal partial class ComboBoxViewControl : DevExpress.XtraEditors.XtraUserControl
    {
        public ComboBoxViewControl()
        {
            InitializeComponent();
        }


        #region ViewModel

        /// <summary>
        /// Optional callback run after each change of the combo's selected index, whether the user
        /// or the binding made it; left null, nothing is called.
        /// </summary>
        public Action OnSelectedItemChanged { get; set; }

        public void SetDataContext<T>(GuidSingleSelectionViewModel<T> viewModel, string nullText="(none)") where T : GuidItemViewModel
        {
            // The null entry has a null Value, which ConvertBack turns into a null SelectedItem.
            if (viewModel.AllowNullItem)
            {
                var nullComboItem = new DevExpress.XtraEditors.Controls.ImageComboBoxItem(nullText, null);
                comboBoxEdit.Properties.Items.Add(nullComboItem);
            }

            mvvmContext.SetViewModel(typeof(GuidSingleSelectionViewModel<T>), viewModel);
            InitializeBindings(viewModel);
        }
        #endregion


        /// <summary>
        /// Rules are attached to the inner combo box, so both the error display and Validate work
        /// on that editor.
        /// </summary>
        public void SetValidationRule(DXValidationProvider validationProvider, ValidationRule validationRule)
        {
            validationProvider.SetValidationRule(comboBoxEdit, validationRule);
        }

        public void Validate(DXValidationProvider validationProvider)
        {
            validationProvider.Validate(comboBoxEdit);
        }

        private void InitializeBindings<T>(GuidSingleSelectionViewModel<T> viewModel)
            where T : GuidItemViewModel
        {
            // Combo items are matched to view model items by Equals on Value. A new combo item
            // shows item.Value as its text and carries the item itself as its Value. Later item
            // updates refresh only the text.
            mvvmContext.OfType<GuidSingleSelectionViewModel<T>>()
                .SetItemsSourceBinding(comboBoxEdit.Properties, edit => edit.Items, vm => vm.Items, (comboItem, item) => Equals(comboItem.Value, item),
                    item => new DevExpress.XtraEditors.Controls.ImageComboBoxItem(item.Value, item),
                    null,
                    (comboItem, item) => comboItem.Description = item.Value);

            // An item maps to its combo index. An index outside the list, such as -1 for no
            // selection, maps back to null.
            mvvmContext.OfType<GuidSingleSelectionViewModel<T>>()
              .SetBinding(comboBoxEdit, edit => edit.SelectedIndex,  vm => vm.SelectedItem, Convert, ConvertBack<T>);

            comboBoxEdit.SelectedIndexChanged += comboBoxEdit_SelectedIndexChanged;

            // true.Equals treats a null or non-bool value as false, so View is enabled only when
            // ViewEnabled is true and an item is selected.
            mvvmContext.SetMultiBinding(viewSimpleButton, btn => btn.Enabled, new string[] { nameof(GuidSingleSelectionViewModel<GuidItemViewModel>.ViewEnabled), nameof(GuidSingleSelectionViewModel<GuidItemViewModel>.SelectedItem) },
                objs => (true.Equals(objs[0])) && objs[1] != null);
            // View and Edit take turns. When not read-only and an editable item is selected, Edit
            // shows and View hides. When read-only, or when the selection is not editable, View
            // shows. When not read-only and nothing is selected, both are hidden.
            mvvmContext.SetMultiBinding(viewSimpleButton, btn => btn.Visible, new string[] { nameof(GuidSingleSelectionViewModel<GuidItemViewModel>.IsReadOnly), nameof(GuidSingleSelectionViewModel<GuidItemViewModel>.SelectedItem) },
                objs => true.Equals(objs[0]) || ((objs[1] is T t) && !t.Editable));

            mvvmContext.SetMultiBinding(editSimpleButton, btn => btn.Enabled, new string[] { nameof(GuidSingleSelectionViewModel<GuidItemViewModel>.EditEnabled),  nameof(GuidSingleSelectionViewModel<GuidItemViewModel>.IsReadOnly), nameof(GuidSingleSelectionViewModel<GuidItemViewModel>.SelectedItem) },
                objs => (true.Equals(objs[0])) && false.Equals(objs[1]) && (objs[2] is T t) && t.Editable);
            mvvmContext.SetMultiBinding(editSimpleButton, btn => btn.Visible, new string[] { nameof(GuidSingleSelectionViewModel<GuidItemViewModel>.IsReadOnly), nameof(GuidSingleSelectionViewModel<GuidItemViewModel>.SelectedItem) },
                objs => false.Equals(objs[0]) && (objs[1] is T t) && t.Editable);

            mvvmContext.SetMultiBinding(addSimpleButton, btn => btn.Enabled, new string[] { nameof(GuidSingleSelectionViewModel<GuidItemViewModel>.CreateEnabled), nameof(GuidSingleSelectionViewModel<GuidItemViewModel>.IsReadOnly) },
                   objs => (true.Equals(objs[0])) && false.Equals(objs[1]));
            // The back conversion returns IsReadOnly unchanged, so a change of Visible never
            // alters the view model.
            mvvmContext.OfType<GuidSingleSelectionViewModel<T>>()
              .SetBinding(addSimpleButton, btn => btn.Visible, vm => vm.IsReadOnly, readOnly => !readOnly, visible => viewModel.IsReadOnly);

          
            // The command parameter is read from SelectedItem at click time.
            viewSimpleButton.BindCommand(viewModel.ViewCommand,
                () => viewModel.SelectedItem , UpdateState);

            editSimpleButton.BindCommand(viewModel.EditCommand,
                () => viewModel.SelectedItem, UpdateState);

            addSimpleButton.BindCommand(viewModel.AddCommand, null, UpdateState);
        }

        private void UpdateState(DevExpress.XtraEditors.BaseButton btn, Func<bool> canExecute)
        {
          
        }

        private int Convert<T>(T item) where T : GuidItemViewModel
        {
            var items =  comboBoxEdit.Properties.Items;
            var selectedItem = items.GetItem(item);
            return items.IndexOf(selectedItem);
        }

        private T ConvertBack<T>(int i) where T : GuidItemViewModel
        {
            if (i < 0 || i >= comboBoxEdit.Properties.Items.Count)
                return null;

            return comboBoxEdit.Properties.Items[i].Value as T;
        }

        private void comboBoxEdit_SelectedIndexChanged(object sender, EventArgs e)
        {
            OnSelectedItemChanged?.Invoke();
        }
    }
}
