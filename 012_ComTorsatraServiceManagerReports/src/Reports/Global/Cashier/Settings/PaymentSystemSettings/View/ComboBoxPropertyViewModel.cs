/*
 * Property view model that also exposes a list of choices, read once from the property at
 * construction and fixed afterwards.
 */
using System.Collections.Generic;
using DevExpress.Mvvm;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.Settings.PaymentSystemSettings.View
{
    internal class ComboBoxPropertyViewModel : PropertyViewModel
    {
        public ComboBoxPropertyViewModel(PaymentSystemProperty property,
            IMessenger messenger) : base(property, messenger)
        {
           Items = property.Items;
        }
        
        public IReadOnlyList<string> Items { get; }
    }
}
