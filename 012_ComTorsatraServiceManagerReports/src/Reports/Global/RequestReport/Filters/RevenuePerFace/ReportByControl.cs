/*
 * Combines a two-item radio group with two caller-supplied editors stacked in a one-column table.
 * Changing the choice toggles Enabled on the two editors. Validation rule calls are passed on to
 * whichever editors implement IValidatedControl. The control neither reads nor writes the editors'
 * values; callers use MonthsChecked to know which editor's value counts.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Com.Torsatra.ServiceManager.UIComponents.BaseUIC;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.DXErrorProvider;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.RequestReport.Filters.RevenuePerFace
{
    /// <summary>
    /// Chooses between requesting a report by months and by a date period. Each choice has its own
    /// editor; only the editor of the checked choice is enabled.
    /// </summary>
    internal class ReportByControl : XtraUserControl, IValidatedControl
    {
        /// <summary>
        /// Item 0 is Months and item 1 is Date period; MonthsChecked relies on this order.
        /// </summary>
        private readonly RadioGroup reportByRadioGroup;
        private readonly Control monthsControl;
        private readonly Control periodControl;

        public ReportByControl(Control monthsControl, Control periodControl)
        {
            this.monthsControl = monthsControl;
            this.periodControl = periodControl;

            reportByRadioGroup = new RadioGroup();
            reportByRadioGroup.Properties.Items.AddRange(new[]
            {
                new RadioGroupItem(true, "Months"),
                new RadioGroupItem(false, "Date period")
            });
            // Docked to the left at a fixed 100 pixels; the editors panel fills the rest.
            reportByRadioGroup.Dock = DockStyle.Left;
            reportByRadioGroup.Width = 100;

            var editorsPanel = new TableLayoutPanel { Dock = DockStyle.Fill, ColumnCount = 1, RowCount = 2 };
            monthsControl.Dock = DockStyle.Fill;
            periodControl.Dock = DockStyle.Fill;
            editorsPanel.Controls.Add(monthsControl, 0, 0);
            editorsPanel.Controls.Add(periodControl, 0, 1);

            // The Fill panel is added before the left-docked radio group because WinForms docks
            // the later-added control first. In the other order the panel would also take the
            // strip under the radio group.
            Controls.Add(editorsPanel);
            Controls.Add(reportByRadioGroup);

            // The handler is attached before index 0 is set. UpdateEditors is also called
            // directly, so the enabled state is right even if that assignment raises no event.
            reportByRadioGroup.SelectedIndexChanged += reportByRadioGroup_SelectedIndexChanged;
            reportByRadioGroup.SelectedIndex = 0;
            UpdateEditors();
        }

        /// <summary>
        /// True when the report is requested by months, false when by a date period.
        /// </summary>
        public bool MonthsChecked => reportByRadioGroup.SelectedIndex == 0;

        /// <summary>
        /// Rules are registered for both editors, including the disabled one; an editor that does
        /// not implement IValidatedControl is skipped.
        /// </summary>
        public void SetValidationRules(DXValidationProvider validationProvider, ICollection<ValidationRule> validationRules)
        {
            (monthsControl as IValidatedControl)?.SetValidationRules(validationProvider, validationRules);
            (periodControl as IValidatedControl)?.SetValidationRules(validationProvider, validationRules);
        }

        public void ResetValidationRules(DXValidationProvider validationProvider)
        {
            (monthsControl as IValidatedControl)?.ResetValidationRules(validationProvider);
            (periodControl as IValidatedControl)?.ResetValidationRules(validationProvider);
        }

        private void reportByRadioGroup_SelectedIndexChanged(object sender, EventArgs e)
        {
            UpdateEditors();
        }

        /// <summary>
        /// After construction exactly one of the two editors is enabled at any time.
        /// </summary>
        private void UpdateEditors()
        {
            monthsControl.Enabled = MonthsChecked;
            periodControl.Enabled = !MonthsChecked;
        }
    }
}
