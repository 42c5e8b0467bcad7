/*
 * Control for one promotion setting: it takes a validation provider, is initialised from a bean,
 * and Save returns a bool.
 */
using DevExpress.XtraEditors.DXErrorProvider;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Cashier.P2PReferringSettings
{
    interface IPromotionSettingControl
    {
        void SetValidationProvider(DXValidationProvider validationProvider);

        void Init(PromotionSettingBean bean);

        bool Save();
    }
}
