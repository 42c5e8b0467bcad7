/*
 * Lists the editor kinds for a payment system property, each with a resource key. Values follow
 * declaration order: ComboBox 0, MultilineString 1, String 2.
 */
using System.Windows.Forms;
using Com.Torsatra.ServiceManager.Reports.Common;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.Settings.PaymentSystemSettings
{
    public enum PaymentSystemPropertyType
    {
        [EnumDescription("PaymentSystemPropertyType_ComboBox")]
        ComboBox,
        [EnumDescription("PaymentSystemPropertyType_MultilineString")]
        MultilineString,
        [EnumDescription("PaymentSystemPropertyType_String")]
        String,
    }
}
