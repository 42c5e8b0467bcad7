/*
 * A string property view model that adds nothing to the shared PropertyViewModel behaviour and
 * only forwards its constructor arguments.
 */
using DevExpress.Mvvm;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.Settings.PaymentSystemSettings.View
{
	internal class StringPropertyViewModel : PropertyViewModel
	{
		public StringPropertyViewModel(PaymentSystemProperty property, IMessenger messenger)
			: base(property, messenger)
		{
		}
	}
}
