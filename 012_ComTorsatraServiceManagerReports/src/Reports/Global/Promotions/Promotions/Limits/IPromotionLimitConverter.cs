/*
 * Editor contract for one promotion limit. CreateControl builds a control, and SetValue and
 * SaveValue act on a control they are given. HasValue and ResetValue work on the value, SetBean
 * supplies a PromotionBean, and the validation pair adds or removes a DevExpress provider on a
 * control.
 */
using System.Windows.Forms;
using DevExpress.XtraEditors.DXErrorProvider;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Promotions.Promotions.Limits
{
    internal interface IPromotionLimitConverter
    {
        Control CreateControl();

        bool HasValue();

        void SetValue(Control control);

        void SaveValue(Control control);

        void ResetValue();

		void SetBean(PromotionBean bean);

        void SetValidationProvider(DXValidationProvider validationProvider, Control control);

        void RemoveValidationProvider(DXValidationProvider validationProvider, Control control);
    }
}
