/*
 * Opens the bounty jackpot window in create or edit mode, with both modes sharing one session
 * context and one jackpot repository. The create and edit permissions are read once at
 * construction and exposed as flags. Create and Edit themselves do not check these flags before
 * opening the window.
 */
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Casino.Settings.Games.JackpotInfo.Bounty.View;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Casino.Settings.Games.JackpotInfo.Bounty
{
	using System;
	using Com.Torsatra.ServiceManager.BizLogic;
	using Com.Torsatra.ServiceManager.Reports.Common;
	using Com.Torsatra.ServiceManager.ReportsBase.Permissions;

	internal class BountyJackpotService
	{
		private readonly SessionContext context;
		private readonly JackpotRepository repository;

		public BountyJackpotService(IServer server)
		{
			context = new SessionContext(server);
			repository = new JackpotRepository(server);

			CreateEnabled = PermissionsUtils.Check("Create bounty jackpot", server);
			EditEnabled = PermissionsUtils.Check("Edit jackpot", server);
		}

		public bool CreateEnabled { get; }

		public bool EditEnabled { get; }

		public void Create(Action<bool, BLJackpotInfo> action = null)
		{
			// Opens the window without blocking; the optional callback is passed straight to the
			// view model.
			BountyJackpotWindow window =
				new BountyJackpotWindow(new CreateBountyJackpotViewModel(context, repository, action));
			window.Show();
		}

		public void Edit(BLBaseGUID jackpotId, Action<bool, BLJackpotInfo> action = null)
		{
			BountyJackpotWindow window = new BountyJackpotWindow(
				new EditBountyJackpotViewModel(jackpotId, context, repository, action));
			window.Show();
		}
	}
}
