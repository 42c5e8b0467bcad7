/*
 * Edits one inactivity rule made of a check box and a day count, plus a link for editing an email
 * template. SetData fills the control, Period reads it back, and the check box enables the period
 * inputs. Clicking the link passes the stored template id to EditTemplate.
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
    internal partial class InactivitySettingsControl : XtraUserControl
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
            // Returns 0 when the box is unchecked or the text does not parse. SetData(0, id)
            // therefore reads back as 0.
            get { return Checked && int.TryParse(Convert.ToString(periodTextEdit.EditValue), NumberStyles.Number, CultureInfo.CurrentCulture, out int period) ? period : 0; }
        }

        public InactivitySettingsControl()
        {
            InitializeComponent();

            DevExpressControlHelper.SetTextEditMask(periodTextEdit, LocalValidityMasks.Integer4);

            UpdateControls();

            // The link stays disabled until SetData supplies a template id to hand on.
            hyperLinkEdit.Enabled = false;
        }

        public void SetData(int period, BLBaseGUID templateId)
        {
            periodTextEdit.EditValue = period;

            // A zero period leaves the rule unchecked. The resulting CheckedChanged event updates
            // the panel's enabled state.
            Checked = period != 0;

            this.templateId = templateId;
            hyperLinkEdit.Enabled = true;
        }

        public void SetCaptions(string caption)
        {
            checkEdit.Text = caption;
        }

        public void ShowTemplateLink(bool show)
        {
            hyperLinkEdit.Visible = show;
        }

        private void UpdateControls()
        {
            periodPanelControl.Enabled = checkEdit.Checked;
        }

        private void checkEdit_CheckedChanged(object sender, EventArgs e)
        {
            UpdateControls();
        }

        private void hyperLinkEdit_OpenLink(object sender, OpenLinkEventArgs e)
        {
            // Marks the event handled so the editor does not act on the link itself. The click
            // only reaches EditTemplate, and nothing happens when that is null.
            e.Handled = true;

            if (EditTemplate != null)
                EditTemplate(templateId);
        }
    }
}
