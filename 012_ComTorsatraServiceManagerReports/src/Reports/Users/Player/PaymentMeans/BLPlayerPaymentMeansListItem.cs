/*
 * Adds two read-only display columns to the base payment-means list item built from a
 * TPaymentMeansListItem: the payment-means number and the owning user's login.
 */
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.History.Cashouts.ViewPaymentMean;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.PaymentMeans
{
	[ClassVersion("1.2")]
	internal class BLPlayerPaymentMeansListItem : BLPaymentMeansListItem
	{
		protected BLPlayerPaymentMeansListItem()
		{
		}

		protected BLPlayerPaymentMeansListItem(TPaymentMeansListItem transport, IServer server) : base(transport, server)
		{
		}

		[CommonCategory, DisplayText("PM number")]
		public string PaymentMeansNumber
		{
			get => Number;
		}

		[CommonCategory, DisplayText("User")]
		public string UserLogin
		{
			// User is read without a null check, so a row with a null User throws here.
			get => User.Name;
		}

		/// <summary>
		/// Mixes base item properties with the two declared here; each string must match a property
		/// name.
		/// </summary>
		public override string[] GetOrderProperties()
		{
			return new[]
			       {
				       "PaymentMeansTypeValue",
				       "PaymentMeansNumber",
				       "ShortId",
				       "UserLogin",
				       "Details",
				       "Deposits",
				       "Withdrawals",
				       "StatusText",
				       "CreationDate",
				       "LastUpdate"
			       };
		}
	}
}
