using System;
using Com.Torsatra.ServiceManager.UIComponents.BaseUIC;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.DXErrorProvider;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Promotions.Common
{
    internal class BasePromoBonusControl : BaseInvokeControl
    {
        private DXValidationProvider validationProvider;

        /// <summary>
        /// The validation provider must be set first; every control bound to it is validated.
        /// </summary>
        public virtual bool ValidateControls()
        {
            return validationProvider.Validate();
        }

        public virtual void SetValidationProvider(DXValidationProvider validationProvider)
        {
            this.validationProvider = validationProvider;
        }

        /// <summary>
        /// Does nothing here; derived controls override it to write their edits into the bonus
        /// setting.
        /// </summary>
        public virtual void SetBonusSettings()
        {
        }

        /// <summary>
        /// Does nothing here; derived controls override it to show the bonus setting of the bean.
        /// </summary>
        public virtual void Init(PromoRewardsBean promoRewardsBean, BaseBonusSettingBean bean)
        {
        }

        /// <summary>
        /// Does nothing here; derived controls override it to save their edits into the bonus
        /// setting.
        /// </summary>
        public virtual void Save()
        {
        }

        /// <summary>
        /// Call once per edit, since each call adds the handlers again.
        /// </summary>
        protected void InitEdit(BaseEdit edit)
        {
            edit.EnabledChanged += edit_EnabledChanged;
            edit.Validated += edit_Validated;
        }


        private void edit_EnabledChanged(object sender, EventArgs e)
        {
            var editSender = (BaseEdit) sender;
            // A disabled edit drops its error mark, so a field the user cannot change never keeps
            // showing an error.
            if (!editSender.Enabled && validationProvider != null)
            {
                validationProvider.RemoveControlError(editSender);
            }
        }

        private void edit_Validated(object sender, EventArgs e)
        {
            // Re-checks only this edit when it loses focus, so the error mark follows the value at
            // once.
            validationProvider.Validate((BaseEdit) sender);
        }
    }
}
