/*
 * Edits an agent's revenue settings: player groups and a first-deposit percent for pay per
 * acquisition, and player groups plus one percent per grid row for gross revenue. A caller fills
 * both group lists with AddPlayerGroups, binds the grid rows with SetParameters, then calls
 * ValidateControls before reading the properties. Both checked combos share one display-text
 * handler, and the standalone percent editor is checked through dxValidationProvider.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Helpers;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.Reports.Common.GUI;
using Com.Torsatra.ServiceManager.UIComponents;
using Com.Torsatra.ServiceManager.UIComponents.BaseUIC;
using Com.Torsatra.ServiceManager.UIComponents.BaseUIC.ValidationRules;

using DevExpress.XtraEditors.DXErrorProvider;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Agent.Settings.RevenueSettings {
    internal partial class AgentRevenueSettingsControl : BaseInvokeControl {
        /// <summary>
        /// Shown both as the combos' null text and when every group is checked, so "no group" and
        /// "all groups" look the same.
        /// </summary>
        private const string NOT_SET = "[not set]";

        public AgentRevenueSettingsControl() {
            InitializeComponent();

            // The bold fonts are built from the designer-assigned fonts, so this has to run after
            // InitializeComponent.
            payPerAcquisitionPlayerGroupsLabelControl.Font = new Font(payPerAcquisitionPlayerGroupsLabelControl.Font, FontStyle.Bold);
            payPerAcquisitionPercentLabelControl.Font = new Font(payPerAcquisitionPercentLabelControl.Font, FontStyle.Bold);
            grossRevenuePlayerGroupsLabelControl.Font = new Font(grossRevenuePlayerGroupsLabelControl.Font, FontStyle.Bold);
            grossRevenuePercentsLabelControl.Font = new Font(grossRevenuePercentsLabelControl.Font, FontStyle.Bold);
            DevExpressControlHelper.IncludeBarManager(this);

            CheckedComboHelper.InitCheckedComboBoxEdit(payPerAcquisitionPlayerGroupsCheckedComboBoxEdit);
            CheckedComboHelper.InitCheckedComboBoxEdit(grossRevenuePlayerGroupsCheckedComboBoxEdit);
            payPerAcquisitionPlayerGroupsCheckedComboBoxEdit.Properties.NullText = NOT_SET;
            grossRevenuePlayerGroupsCheckedComboBoxEdit.Properties.NullText = NOT_SET;

            // nameof keeps the grid bound to the row properties if they are renamed; the parameter
            // column is read-only in the designer.
            parameterGridColumn.FieldName = nameof(BLAgentGrossRevenuePercent.Parameter);
            valueGridColumn.FieldName = nameof(BLAgentGrossRevenuePercent.Percent);

            // Both editors get the same mask, but only the standalone editor gets the 0–100 rule;
            // grid cells are checked by each row's own Validate.
            var mask = LocalValidityMasks.Percent2;
            DevExpressControlHelper.SetTextEditMask(payPerAcquisitionPercentTextEdit, mask);
            DevExpressControlHelper.SetTextEditMask(valueRepositoryItemTextEdit, mask);
            dxValidationProvider.SetValidationRule(payPerAcquisitionPercentTextEdit, new MinMaxValidationRule(0M, 100M));
        }

        public void HidePerAcquisitionControls() {
            // Hides the whole pay-per-acquisition group through its layout item rather than the
            // group control itself.
            layoutControl.HideItem(payPerAcquisitionLayoutControlItem);
        }

        public void AddPlayerGroups(IDictionary<BLBaseGUID, string> groups) {
            // Invoke runs the fill on the control's UI thread, so this method can be called from a
            // worker thread.
            Invoke(new MethodInvoker(
                () => {
                    CheckedComboHelper.AddComboDictionaryItems(groups, payPerAcquisitionPlayerGroupsCheckedComboBoxEdit, false);
                    CheckedComboHelper.AddComboDictionaryItems(groups, grossRevenuePlayerGroupsCheckedComboBoxEdit, false);
                }));
        }

        /// <summary>
        /// Hidden from designer serialization so runtime selections are never written into
        /// InitializeComponent.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public IReadOnlyList<BLBaseGUID> PayPerAcquisitionPlayerGroups {
            get { return CheckedComboHelper.GetCheckedKeys<BLBaseGUID>(payPerAcquisitionPlayerGroupsCheckedComboBoxEdit); }
            set { CheckedComboHelper.SelectItems(value, payPerAcquisitionPlayerGroupsCheckedComboBoxEdit); }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public IReadOnlyList<BLBaseGUID> GrossRevenuePlayerGroups {
            get { return CheckedComboHelper.GetCheckedKeys<BLBaseGUID>(grossRevenuePlayerGroupsCheckedComboBoxEdit); }
            set { CheckedComboHelper.SelectItems(value, grossRevenuePlayerGroupsCheckedComboBoxEdit); }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public decimal PayPerAcquisitionPercent {
            // Convert.ToDecimal turns a null EditValue into 0.
            get { return Convert.ToDecimal(payPerAcquisitionPercentTextEdit.EditValue); }
            set { payPerAcquisitionPercentTextEdit.EditValue = value; }
        }

        public void SetParameters(ICollection<BLAgentGrossRevenuePercent> parameters) {
            // The grid binds straight to the given collection, so cell edits change those row
            // objects.
            grossRevenuePercentsGridControl.DataSource = parameters;
        }

        public bool ValidateControls() {
            // If SetParameters was never called, the rows are skipped and only the percent editor
            // is checked. The first row with an error returns false without showing that error and
            // before the provider runs.
            if (grossRevenuePercentsGridView.DataSource is IEnumerable<BLAgentGrossRevenuePercent> parameters) {
                foreach (BLAgentGrossRevenuePercent parameter in parameters) {
                    if (parameter.Validate().Any())
                        return false;
                }
            }

            return dxValidationProvider.Validate();
        }

        private void grossRevenuePercentsGridView_ValidateRow(object sender, DevExpress.XtraGrid.Views.Base.ValidateRowEventArgs e) {
            try {
                // A row that is not a BLAgentGrossRevenuePercent gives null here, and the
                // resulting exception goes to the catch block.
                var errors = (e.Row as BLAgentGrossRevenuePercent).Validate();
                if (errors.Any()) {
                    e.Valid = false;
                    // The first error is shown on the value column whatever field caused it.
                    grossRevenuePercentsGridView.SetColumnError(valueGridColumn, errors.First());
                }
            } catch (Exception ex) {
                MessageHelper.ProcessGUIError(ex);
            }
        }

        private void grossRevenuePercentsGridView_InvalidRowException(object sender, DevExpress.XtraGrid.Views.Base.InvalidRowExceptionEventArgs e) {
            // NoAction stops the grid's default error dialog and keeps the user on the invalid
            // row, with the column error set in ValidateRow.
            e.ExceptionMode = DevExpress.XtraEditors.Controls.ExceptionMode.NoAction;
        }

        private void payPerAcquisitionPercentTextEdit_Validated(object sender, EventArgs e) {
            // Validates only this editor, so its error icon updates as the user leaves the field.
            dxValidationProvider.Validate(sender as Control);
        }

        private void CheckedComboBoxEdit_CustomDisplayText(object sender, DevExpress.XtraEditors.Controls.CustomDisplayTextEventArgs e) {
            // When every item is checked, NOT_SET is shown instead of the full list.
            if (e.Value is CheckedComboValue value && value.SelectedAll) {
                e.DisplayText = NOT_SET;
            }
        }
    }
}
