/*
 * Carries the face and wallet type used to request exchange rate settings. CreateTransport
 * converts them to the transport arguments: the wallet type goes through PrepareGuid and the face
 * is passed unchanged.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.BizLogic.Interfaces;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.Settings.CompPoints.ExchangeRates
{
	class BLGetCompPointsExchangeSettingsArgs : ITransportable<TGetCompPointsExchangeSettingsArgs>
	{
		private readonly string face;
		private readonly BLBaseGUID walletType;

		public BLGetCompPointsExchangeSettingsArgs(string face, BLBaseGUID walletType)
		{
			this.face = face;
			this.walletType = walletType;
		}

		public TGetCompPointsExchangeSettingsArgs CreateTransport()
		{
			return new TGetCompPointsExchangeSettingsArgs
			{
				face = face,
				walletType = TLConverter.PrepareGuid(walletType)
			};
		}
	}
}
