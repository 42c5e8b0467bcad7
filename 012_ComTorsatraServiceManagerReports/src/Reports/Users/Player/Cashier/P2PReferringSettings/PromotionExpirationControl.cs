/*
 * Edits the optional expiration rule of one P2P promotion. A check box turns the rule on, and the
 * rule is then a period count, a period unit and a reference point: the start or finish of an
 * earlier promotion, or the start of this one. Init fills the editors from a
 * PromotionExpirationBean and keeps that bean, and Save writes the editors back into the same
 * bean, creating or nulling its Settings. SetValidationProvider must be called before the period
 * field is validated, since the Validated handler uses the stored provider.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Common.GUI;
using Com.Torsatra.ServiceManager.Reports.Common.ServerConstants;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.UIComponents.BaseUIC;
using Com.Torsatra.ServiceManager.UIComponents.BaseUIC.ValidationRules;
using DevExpress.XtraEditors;
using IServer = Com.Torsatra.ServiceManager.BizLogic.IServer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Cashier.P2PReferringSettings
{
    internal partial class PromotionExpirationControl : XtraUserControl
    {
        private PromotionExpirationBean bean;
        private DevExpress.XtraEditors.DXErrorProvider.DXValidationProvider validationProvider;

        public PromotionExpirationControl()
        {
            InitializeComponent();
            // Restricts the period field to integer input through the Integer4 mask.
            DevExpressControlHelper.SetTextEditMask(periodNumberTextEdit, LocalValidityMasks.Integer4);
            // The designer starts the check box checked, so setting it false here fires
            // CheckedChanged and disables the three editors until Init or the user turns the rule
            // on.
            Enable = false;
        }

        private bool Enable
        {
            get
            {
                return enableCheckEdit.Checked;
            }

            set
            {
                enableCheckEdit.Checked = value;
            }
        }

        private int PeriodNumber
        {
            get
            {
                return (int)periodNumberTextEdit.EditValue;
            }

            set
            {
                periodNumberTextEdit.EditValue = value;
            }
        }

        public void SetValidationProvider(DevExpress.XtraEditors.DXErrorProvider.DXValidationProvider validationProvider)
        {
            this.validationProvider = validationProvider;
            validationProvider.SetValidationRule(
                periodNumberTextEdit,
                new RequiredValidationRule());
        }

        public void Init(PromotionExpirationBean bean)
        {
            this.bean = bean;
            var referenceTypes = bean.P2PExpirationDateReferenceType;
            IDictionary<ReferenceItem, string> items = new Dictionary<ReferenceItem, string>();
            // Example with two earlier promotions: keys (0,Start), (0,Finish), (1,Start),
            // (1,Finish) and then (2,Start) for this promotion, five entries in all.
            int count = bean.PreviousPromotionTypes.Count;
            for (int i = 0; i < count; i++)
            {
                AddReferenceItem(items, i, referenceTypes.Start, bean.PreviousPromotionTypes[i]);
                AddReferenceItem(items, i, referenceTypes.Finish, bean.PreviousPromotionTypes[i]);
            }

            // The current promotion is offered only by its start, at index count.
            AddReferenceItem(items, count, referenceTypes.Start, bean.PromotionType);
            ComboHelper.AddComboDictionaryItems(items, sincePromoComboBoxEdit);

            // With no earlier promotions the only reference is this promotion's start, so the
            // combo is hidden and the label says so.
            var previousExist = count > 0;
            sincePromoLabelControl.Text =
                previousExist ? "since promotion" : "since promotion starts.";
            sincePromoComboBoxEdit.Visible = previousExist;

            // A null Settings means the rule is off; the period unit combo is still filled so the
            // user can pick a unit after checking the box.
            var enable = bean.Settings != null;
            Enable = enable;
            if (enable)
            {
                PeriodNumber = bean.Settings.Periods;
                ComboHelper.AddComboDictionaryItems(
                    bean.PeriodTypes,
                    bean.Settings.PeriodUnit, periodTypeComboBoxEdit);
                // A new ReferenceItem is built for the lookup; it matches the stored key because
                // ReferenceItem compares by index and type.
                ComboHelper.SelectItemByKey(
                    new ReferenceItem(bean.Settings.Reference, bean.Settings.ReferenceType),
                    sincePromoComboBoxEdit);
            }
            else
            {
                ComboHelper.AddComboDictionaryItems(bean.PeriodTypes, periodTypeComboBoxEdit);
            }
        }

        private void AddReferenceItem(
            IDictionary<ReferenceItem, string> items,
            int index,
            BLBaseGUID referenceType,
            BLBaseGUID promotionType)
        {
            // Produces text such as "'2. <type name>' finished": the number is index plus one, and
            // the type name comes from PromotionSettingTypes.
            var text = string.Format(
                "'{0}. {1}' {2}",
                index + 1,
                bean.PromotionSettingTypes[promotionType],
                referenceType.Equals(bean.P2PExpirationDateReferenceType.Start)
                    ? "started"
                    : "finished");
            // Dictionary.Add throws on a repeated key; Init adds each index with Start and Finish
            // only once.
            items.Add(new ReferenceItem(index, referenceType), text);
        }

        public void Save()
        {
            if (enableCheckEdit.Checked)
            {
                // An existing Settings object is updated in place rather than replaced.
                if (bean.Settings == null)
                {
                    bean.Settings = new BLP2PPromotionExpirationSettings();
                }

                bean.Settings.PeriodUnit =
                    ComboHelper.GetSelectedKey<BLBaseGUID>(periodTypeComboBoxEdit);
                bean.Settings.Periods = PeriodNumber;

                var referenceItem = ComboHelper
                    .GetSelectedKey<ReferenceItem>(sincePromoComboBoxEdit);
                bean.Settings.Reference = referenceItem.Index;
                bean.Settings.ReferenceType = referenceItem.Type;
            }
            else
            {
                // Turning the rule off drops the settings; PromotionSettingsActionLogic.Save then
                // copies this null to the promotion.
                bean.Settings = null;
            }
        }

        private void enableCheckEdit_CheckedChanged(object sender, EventArgs e)
        {
            periodNumberTextEdit.Enabled = Enable;
            periodTypeComboBoxEdit.Enabled = Enable;
            sincePromoComboBoxEdit.Enabled = Enable;
        }

        private void periodNumberTextEdit_Validated(object sender, EventArgs e)
        {
            validationProvider.Validate((Control)sender);
        }
    }
}
