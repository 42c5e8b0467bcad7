/*
 * Supplies the gold jackpot adjustment view model to the shared adjustment flow, bound to the
 * jackpot given at construction and the server held by the base class.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.Ajustments;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Casino.Settings.Games.JackpotInfo.GoldsJackpotAdjustments;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Common.Ajustments;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Casino.Settings.Games.JackpotInfo
{
	internal class JackpotAdjustmentActionLogic : BaseAdjustmentActionLogic
	{
		private readonly BLJackpotInfo jackpot;

		public JackpotAdjustmentActionLogic(BLJackpotInfo jackpot, IServer server) : base(server)
		{
			this.jackpot = jackpot;
		}

		protected override BaseAdjustmentViewModel CreateViewModel()
		{
			// Each call builds a new service and view model, both tied to the stored jackpot.
			return new GoldJackpotAdjustmentViewModel(new GoldJackpotAdjustmentService(jackpot, server));
		}
	}
}
