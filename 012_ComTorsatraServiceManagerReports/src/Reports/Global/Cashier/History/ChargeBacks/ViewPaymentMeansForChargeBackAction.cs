using Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.History.Common;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.History.ChargeBacks
{
	/// <summary>
	/// Opens the payment means of the selected chargeback (Server Explorer).
	/// </summary>
	internal class ViewPaymentMeansForChargeBackAction : ViewPaymentMeansAction
	{
	}
}
