/*
 * Edits one inactivity rule: a check box, a comp-points amount and a day count, plus a link for
 * editing an email template. The caller fills it with SetData and reads it back through Period and
 * CompPoints. The check box gates both values, so clearing it makes both read as zero.
 */
using System;
using System.Globalization;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.UIComponents.BaseUIC;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.InactivitySettings
{
    internal partial class ComppointsInactivitySettingsControl : XtraUserControl
    {
        public Action<BLBaseGUID> EditTemplate;

        private BLBaseGUID templateId;

        private bool Checked
        {
            get { return checkEdit.Checked; }
            set { checkEdit.Checked = value; }
        }

        public int Period
        {
            // Returns 0 when the box is unchecked or the text does not parse in the current
            // culture. For example, "30" gives 30 when checked and 0 when unchecked.
            get { return Checked && int.TryParse(Convert.ToString(periodTextEdit.EditValue), NumberStyles.Number, CultureInfo.CurrentCulture, out int period) ? period : 0; }
        }

        public decimal CompPoints
        {
            // Uses the same gate as Period. SetData(0, 5.5m, id) unchecks the box, so this reads
            // 0.0 even though the text box still shows 5.5.
            get { return Checked && decimal.TryParse(Convert.ToString(compPointsTextEdit.EditValue), NumberStyles.Number, CultureInfo.CurrentCulture, out decimal compPoints) ? compPoints : 0.0m; }
        }

        public ComppointsInactivitySettingsControl()
        {
            InitializeComponent();

            DevExpressControlHelper.SetTextEditMask(periodTextEdit, LocalValidityMasks.Integer4);
            DevExpressControlHelper.SetTextEditMask(compPointsTextEdit, LocalValidityMasks.Currency);

            // Runs here so the inputs match the initial check state before any CheckedChanged
            // event fires.
            UpdateControls();

            hyperLinkEdit.Enabled = false;
        }

        public void SetData(int period, decimal compPoints, BLBaseGUID templateId)
        {
            periodTextEdit.EditValue = period;
            compPointsTextEdit.EditValue = compPoints;

            // A zero period means the rule is off. Changing Checked raises CheckedChanged, which
            // re-enables or disables the inputs.
            Checked = period != 0;

            this.templateId = templateId;
            // The link stays disabled from construction until a template id has been supplied.
            hyperLinkEdit.Enabled = true;
        }

        public void SetCaptions(string caption, string periodCaption)
        {
            checkEdit.Text = caption;
            labelControl.Text = periodCaption;
        }

        public void ShowTemplateLink(bool show)
        {
            hyperLinkEdit.Visible = show;
        }

        private void UpdateControls()
        {
            compPointsLabelControl.Enabled = compPointsTextEdit.Enabled = periodPanelControl.Enabled = checkEdit.Checked;
        }

        private void checkEdit_CheckedChanged(object sender, EventArgs e)
        {
            UpdateControls();
        }

        private void hyperLinkEdit_OpenLink(object sender, OpenLinkEventArgs e)
        {
            e.Handled = true;

            // With no EditTemplate handler, the click is swallowed and nothing happens.
            if (EditTemplate != null)
                EditTemplate(templateId);
        }
    }
}
