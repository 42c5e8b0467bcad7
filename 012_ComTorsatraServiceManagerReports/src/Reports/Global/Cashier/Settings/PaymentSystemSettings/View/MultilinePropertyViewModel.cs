/*
 * Adds nothing to the base class; its distinct type is all that separates it from other property
 * view models.
 */
using DevExpress.Mvvm;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.Settings.PaymentSystemSettings.View
{
    internal class MultilinePropertyViewModel : PropertyViewModel
    {
        public MultilinePropertyViewModel(PaymentSystemProperty property,
            IMessenger messenger) : base(property, messenger) { }
    }
}
