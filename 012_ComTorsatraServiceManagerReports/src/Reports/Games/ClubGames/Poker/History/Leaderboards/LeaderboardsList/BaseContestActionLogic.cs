/*
 * Shared workflow for dialogs that close a contest or pay its prizes. The constructor fills a
 * CloseContestBean with settings and callbacks. Call shows the form bound to that bean and then
 * requests the contest record from the server. When the record arrives it is stored in the bean,
 * OnContestLoaded runs, and the paytable is loaded: a cash-drop paytable for CashDropV2, or a
 * paytable template for any other type except Lottery. Subclasses implement Save and pass
 * SaveCompleted as the reply handler, which forwards success to the form.
 */
using Com.Torsatra.ServiceManager.Reports.Reports.Contests.Settings;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.History.Leaderboards.PaytableTemplates;
using Com.Torsatra.ServiceManager.ReportsBase;
using System.Linq;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.History.Leaderboards.LeaderboardsList
{
    internal abstract class BaseContestActionLogic
	{
		protected readonly BLBaseGUID leaderboardId;
		protected readonly IServer server;
		private readonly ILinksManager linksManager;
		/// <summary>
		/// The bean is the link to the form. This class fills the loaded data and calls the bean's
		/// callbacks, which it does not set itself and checks for null before each call.
		/// </summary>
		protected readonly CloseContestBean bean;
        private readonly ContestRepository contestRepository;

		protected BaseContestActionLogic(bool payPrizesAction, BLBaseGUID leaderboardId, ContestType leaderboardType, IServer server, ILinksManager linksManager)
		{
			this.leaderboardId = leaderboardId;
			this.server = server;
			this.linksManager = linksManager;
			this.contestRepository = new ContestRepository(server);
			// The format provider comes from the per-server session cache, so numbers are
			// formatted for that server.
			BLSessionData blSessionData = SessionDataCache.Instance[server];
			this.bean = new CloseContestBean()
            {
				PayPrizesAction = payPrizesAction,
				ContestType = leaderboardType,
				FormatProvider = blSessionData.ServerFormatProvider,
				PaytableBean = new ContestPaytableTemplatesBean(),
				OpenContestSetting = this.OpenLeaderboardSettings,
				Save = this.Save
			};
		}

		public void Call()
		{
			// The form is shown before the request goes out, so the bean's ContestReport stays
			// null until the reply arrives.
			new CloseContestForm(this.bean).Show();

            var filter = new ContestReportFilter(server);
            // The filter narrows the contest list to this one contest id.
            filter.SetLeaderboardId(leaderboardId);

            SimplifiedServiceCall.AsyncCall(MethodIdCM.GET_CONTESTS_LIST, server, new object[]
		    {
				filter.GetTransport()
		    }, typeof (ContestReport), new System.EventHandler<AsyncCallEventArgs>(this.OnLeaderboardLoaded));
		}

		private void OnLeaderboardLoaded(object sender, AsyncCallEventArgs eventArgs)
		{
			// On a failed load the bean is left unchanged and no callback or paytable load runs.
			if (!eventArgs.IsLoaded)
				return;

			// Only the first item is taken, since the filter selects a single contest; First needs
			// at least one item.
			this.bean.ContestReport = eventArgs.Objects.Cast<ContestReport>().First();

			if (this.bean.OnContestLoaded != null)
				this.bean.OnContestLoaded();

			// Example: a CashDropV2 contest loads its cash-drop paytable by contest id, a Lottery
			// contest loads no paytable, and any other type copies PayoutTemplateId into
			// PaytableBean and loads that template.
			if (this.bean.ContestType == ContestType.CashDropV2)
			{
				contestRepository.GetCashDropPaytable(leaderboardId).HandledContinueWith(OnCashDropPaytableLoaded);
			}
			else if (this.bean.ContestType != ContestType.Lottery)
			{
				this.bean.PaytableBean.PaytableTemplateId = this.bean.ContestReport.PayoutTemplateId;
				new ContestPaytableTemplatesActionLogic(this.bean.PaytableBean, server).Call();
			}
		}

		private void OnCashDropPaytableLoaded(AsyncCallEventArgs result)
		{
			if (!result.IsLoaded)
				return;

			// Single expects the reply to hold exactly one paytable.
			this.bean.CashDropPaytable = result.Objects.Cast<CashDropPaytable>().Single();
			
			if (this.bean.OnCashDropPaytableLoaded != null)
				this.bean.OnCashDropPaytableLoaded();
		}

		/// <summary>
		/// Reads ContestReport from the bean, so it relies on the contest record having already
		/// loaded.
		/// </summary>
		private void OpenLeaderboardSettings()
		{
			ContestReport contestReport = this.bean.ContestReport;
			new ContestSettingActionLogic(this.server, this.linksManager).Edit(contestReport.ContestSettingId, contestReport.ContestType, contestReport.ScheduleType);
		}

		protected abstract void Save();

		/// <summary>
		/// Reply handler that subclasses pass to their save call. It forwards IsLoaded to the form,
		/// or does nothing when OnSaveCompleted is unset.
		/// </summary>
		protected void SaveCompleted(object sender, AsyncCallEventArgs eventArgs)
		{
			if (this.bean.OnSaveCompleted == null)
				return;

            this.bean.OnSaveCompleted((bool)eventArgs.IsLoaded);
        }
	}
}
