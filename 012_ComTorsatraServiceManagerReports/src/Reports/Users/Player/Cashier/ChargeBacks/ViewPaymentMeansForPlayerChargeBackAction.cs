using Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.History.Common;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Cashier.ChargeBacks
{
	/// <summary>
	/// Opens the payment means of the selected player chargeback (Player Explorer).
	/// </summary>
	internal class ViewPaymentMeansForPlayerChargeBackAction : ViewPaymentMeansPlayerAction
	{
	}
}
