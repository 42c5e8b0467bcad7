/*
 * Wraps a popup container editor as a find field that a presenter drives through write-only
 * properties and callbacks. The Find and Delete editor buttons and the Enter key call the find and
 * delete actions, edits call EditValueChanged, and validation asks IsSelected. The drop-down
 * switches between an info panel, for messages and errors, and a results panel with a grid by
 * swapping the editor's PopupControl; closing always restores the results panel. UI changes go
 * through Invoke so setters can be called from other threads. Subclasses add grid columns and may
 * set a minimum drop-down size.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.DXErrorProvider;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Common.FindObjects.Common
{
    /// <summary>
    /// WinForms find field over a popup container editor: the text is the search mask, the Find and
    /// Delete buttons call the presenter, and the drop-down shows an info line or the found objects.
    /// </summary>
    internal abstract class FindObjectView : IFindObjectView
    {
        protected readonly PopupContainerEdit popupContainerEdit;
        /// <summary>
        /// Panel shown by ShowInfo and ShowError.
        /// </summary>
        private readonly FindObjectInfoContent infoContent = new FindObjectInfoContent();
        /// <summary>
        /// Stays disabled until both AllowFind and FindEnabled are true.
        /// </summary>
        private readonly EditorButton findButton = new EditorButton(ButtonPredefines.Search) { Enabled = false };
        private readonly EditorButton deleteButton = new EditorButton(ButtonPredefines.Delete) { Enabled = false };
        /// <summary>
        /// These two flags are set by separate setters, and each setter recomputes the Find
        /// button's state as their AND.
        /// </summary>
        private bool allowFind;
        private bool findEnabled;
        /// <summary>
        /// Checked only when the results panel is about to open; false keeps it closed.
        /// </summary>
        private bool allowView;
        /// <summary>
        /// Presenter callbacks, null until set; every use checks for null first.
        /// </summary>
        private Action find;
        private Action delete;
        private Action editValueChanged;
        private Func<bool> isSelected;

        protected FindObjectView(PopupContainerEdit popupContainerEdit)
        {
            this.popupContainerEdit = popupContainerEdit;
            ResultContent = new FindObjectResultContent();
            popupContainerEdit.Properties.Buttons.AddRange(new[] { findButton, deleteButton });
            // The results panel is the drop-down until something swaps it.
            popupContainerEdit.Properties.PopupControl = ResultContent.PopupControl;

            popupContainerEdit.ButtonClick += popupContainerEdit_ButtonClick;
            popupContainerEdit.KeyDown += popupContainerEdit_KeyDown;
            popupContainerEdit.EditValueChanged += (sender, e) => editValueChanged?.Invoke();
            popupContainerEdit.QueryPopUp += popupContainerEdit_QueryPopUp;
            // After an info line the drop-down button shows the found objects again.
            popupContainerEdit.Closed += (sender, e) => popupContainerEdit.Properties.PopupControl = ResultContent.PopupControl;
        }

        protected FindObjectResultContent ResultContent { get; }

        public string ObjectType { get; set; }

        public virtual string Mask
        {
            // Reads Text directly, unlike the setter, which goes through Invoke.
            get => popupContainerEdit.Text;
            // Setting EditValue to a different value raises EditValueChanged, which also reaches
            // the presenter callback.
            set => Invoke(new MethodInvoker(() => popupContainerEdit.EditValue = value));
        }

        public bool FindEnabled
        {
            set
            {
                findEnabled = value;
                // Example: AllowFind true and FindEnabled false keep the button disabled;
                // whichever setter later makes both true enables it.
                Invoke(new MethodInvoker(() => findButton.Enabled = allowFind && findEnabled));
            }
        }

        public bool AllowFind
        {
            set
            {
                allowFind = value;
                Invoke(new MethodInvoker(() => findButton.Enabled = allowFind && findEnabled));
            }
        }

        public bool AllowDelete
        {
            set => Invoke(new MethodInvoker(() => deleteButton.Enabled = value));
        }

        public bool AllowView
        {
            set => allowView = value;
        }

        public bool AllowEdit
        {
            // DisableTextEditor blocks typing while the editor buttons stay usable.
            set => Invoke(new MethodInvoker(() => popupContainerEdit.Properties.TextEditStyle =
                value ? TextEditStyles.Standard : TextEditStyles.DisableTextEditor));
        }

        public string ResultHeaderInfo
        {
            set => Invoke(new MethodInvoker(() => ResultContent.HeaderText = value));
        }

        public string ResultFooterInfo
        {
            set => Invoke(new MethodInvoker(() => ResultContent.FooterText = value));
        }

        public Action Find { set => find = value; }

        public Action Delete { set => delete = value; }

        public Action EditValueChanged { set => editValueChanged = value; }

        public Func<bool> IsSelected { set => isSelected = value; }

        public void ShowInfo(string info, bool showIcon)
        {
            Invoke(new MethodInvoker(() =>
            {
                infoContent.InfoText = info;
                infoContent.IconVisible = showIcon;
                // Replaces whatever drop-down is open with the info panel; QueryPopUp lets it
                // through because AllowView only gates the results panel.
                ShowPopup(infoContent.PopupControl);
            }));
        }

        public void ShowError(string error)
        {
            // Errors use the same panel as info, without the icon.
            ShowInfo(error, false);
        }

        public void HideError()
        {
            Invoke(new MethodInvoker(() =>
            {
                // Closes only when the info panel is the current drop-down, so an open result list
                // stays open.
                if (popupContainerEdit.Properties.PopupControl == infoContent.PopupControl)
                    popupContainerEdit.ClosePopup();
            }));
        }

        public void SetResult<T>(IReadOnlyList<T> objects)
        {
            Invoke(new MethodInvoker(() =>
            {
                // The list is bound as given, and the grid shows only the columns that subclasses
                // added.
                ResultContent.GridView.GridControl.DataSource = objects;
                // Opening raises QueryPopUp, so the results appear only while AllowView is true.
                ShowPopup(ResultContent.PopupControl);
            }));
        }

        /// <summary>
        /// The field passes validation only while the presenter reports a selection.
        /// </summary>
        public void SetValidationProvider(DXValidationProvider validationProvider, string errorText)
        {
            // The rule calls back into this view when validation runs, so later changes to
            // IsSelected take effect.
            validationProvider.SetValidationRule(popupContainerEdit, new SelectedValidationRule(this) { ErrorText = errorText });
        }

        protected GridColumn AddColumn(string fieldName)
        {
            return AddColumn(fieldName, Color.Black);
        }

        protected GridColumn AddColumn(string fieldName, Color color)
        {
            // The field name doubles as the caption, and cells are read-only.
            var column = new GridColumn { FieldName = fieldName, Caption = fieldName, Visible = true };
            column.AppearanceCell.ForeColor = color;
            column.OptionsColumn.AllowEdit = false;
            ResultContent.GridView.Columns.Add(column);
            return column;
        }

        protected GridColumn AddHtmlColumn(string fieldName)
        {
            var column = AddColumn(fieldName);
            // Cells render the value's hypertext markup instead of plain text.
            column.ColumnEdit = new RepositoryItemHypertextLabel();
            return column;
        }

        protected virtual Size GetPopupFormMinSize()
        {
            // Empty sets no minimum size; subclasses override this to enlarge the drop-down.
            return Size.Empty;
        }

        /// <summary>
        /// Runs the method on the editor's UI thread; calls may come from search callbacks.
        /// </summary>
        protected void Invoke(Delegate method)
        {
            // Control.Invoke needs a window handle, so before one exists the delegate runs
            // directly on the calling thread.
            if (popupContainerEdit.IsHandleCreated)
                popupContainerEdit.Invoke(method);
            else
                method.DynamicInvoke();
        }

        private void ShowPopup(PopupContainerControl popupControl)
        {
            // Closing first makes the swap take effect on an already open drop-down, and the
            // reopening raises QueryPopUp again.
            popupContainerEdit.ClosePopup();
            popupContainerEdit.Properties.PopupControl = popupControl;
            popupContainerEdit.ShowPopup();
        }

        private void popupContainerEdit_QueryPopUp(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // The info panel always opens; only the results panel is gated.
            if (popupContainerEdit.Properties.PopupControl != ResultContent.PopupControl)
                return;

            // The list opens only while there are results to view.
            e.Cancel = !allowView;
            // Reapplied on every opening, so a subclass's size is read each time.
            popupContainerEdit.Properties.PopupFormMinSize = GetPopupFormMinSize();
        }

        private void popupContainerEdit_ButtonClick(object sender, ButtonPressedEventArgs e)
        {
            if (e.Button == findButton)
                find?.Invoke();
            else if (e.Button == deleteButton)
                delete?.Invoke();
        }

        private void popupContainerEdit_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter follows the same rule as the button and does nothing while Find is disabled.
            if (e.KeyCode != Keys.Enter || !findButton.Enabled)
                return;

            find?.Invoke();
            // Marks the key as handled so the editor does not process Enter further.
            e.Handled = true;
        }

        private sealed class SelectedValidationRule : ValidationRule
        {
            private readonly FindObjectView view;

            public SelectedValidationRule(FindObjectView view)
            {
                this.view = view;
            }

            public override bool Validate(Control control, object value)
            {
                // With no callback set, the field never validates.
                return view.isSelected != null && view.isSelected();
            }
        }
    }
}
