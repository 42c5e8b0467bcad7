/*
 * Offers a manual deposit for the player selected in Player Explorer. The action is enabled only
 * while UserHelper reports the player as enabled. Executing it builds a deposit repository, a
 * session context and a payment-means navigation service for the player, passes them into a view
 * model, and shows that view model in a ManualDepositWindow.
 */
using System.Windows;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Common.Deposits;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Common.Deposits.View;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.SummaryInfo;
using Com.Torsatra.ServiceManager.ReportsBase;
using Com.Torsatra.ServiceManager.ReportsBase.Permissions;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Cashier.Deposits
{
    internal class DepositAction : SingleSelectionAction
	{
		public override string GetCaption()
		{
			return "Manual deposit";
		}
		
		public override PermissionsInfo GetPermissions()
		{
			return new PermissionsInfo("Make manual deposit by cash (Player Explorer)", "Make manual deposit by payment system (Player Explorer)");
		}

		protected override bool CheckState(BLBase selectedObject)
		{
			// The selection must be a BLPlayerSummaryInfo, because any other BLBase type makes
			// this cast throw.
			return UserHelper.IsPlayerEnabled((BLPlayerSummaryInfo)selectedObject);
		}

		protected override void Execute(BLBase selectedObject)
		{
			BLPlayerSummaryInfo player = (BLPlayerSummaryInfo)selectedObject;
			IServer server = player.Server;
			PlayerDepositRepository depositRepository = new PlayerDepositRepository(server);
			SessionContext context = new SessionContext(server);
			PaymentMeansNavigationService navigationService = PaymentMeansNavigationService.ForPlayer(player.Player);
			ManualDepositWindow window = new ManualDepositWindow(ManualDepositViewModel.ForPlayer(player.Player, depositRepository, context, navigationService));
			// Show opens the window without waiting, so Execute returns while the deposit is still
			// being entered.
			window.Show();
		}
	}
}
