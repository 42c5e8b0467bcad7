/*
 * Closes a contest from the close-contest dialog and defines the two types that dialog uses.
 * CloseContestActionLogic runs the base workflow with PayPrizesAction set to false. On save it
 * packs the user's choices from the bean into a CloseContestArgs and sends them in a CLOSE_CONTEST
 * call whose reply goes to SaveCompleted. CloseContestArgs turns those choices into the transport
 * object, and CloseContestBean carries loaded data, user choices and callbacks between the logic
 * and the form.
 */
using Com.Torsatra.ServiceManager.Reports.Reports.Contests.Settings;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.BizLogic.Interfaces;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.TransportLayer;
using Com.Torsatra.ServiceManager.ReportsBase;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.History.Leaderboards.PaytableTemplates;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.History.Leaderboards.LeaderboardsList
{
    internal class CloseContestActionLogic : BaseContestActionLogic
	{
		public CloseContestActionLogic(ContestReport contestReport, ILinksManager linksManager) 
			: base(false, contestReport.Guid, contestReport.ContestType, contestReport.Server, linksManager)
		{
		}

		protected override void Save()
		{
			// The paytable template id is sent only when PayPrizesNow is set. For example, with
			// PayPrizesNow false a null template id is passed even if a template was loaded for
			// the contest.
			CloseContestArgs closeLeaderboardArgs = new CloseContestArgs(this.leaderboardId, this.bean.CloseContest, this.bean.PayPrizesNow, this.bean.PayPrizesNow ? this.bean.PaytableBean.PaytableTemplateId : null, this.bean.HideContest);
			SimplifiedServiceCall.AsyncCall(MethodIdCM.CLOSE_CONTEST, server, new object[1]
			{
				closeLeaderboardArgs.CreateTransport()
			}, typeof (ContestReport), new System.EventHandler<AsyncCallEventArgs>(this.SaveCompleted));
		}
	}

	/// <summary>
	/// Holds the close options fixed at construction, so later edits to the bean do not change a
	/// request already built.
	/// </summary>
	internal class CloseContestArgs : ITransportable<TCloseContestArgs>
	{
		private readonly BLBaseGUID leaderboardId;
		private readonly bool closeLeaderboard;
		private readonly bool payPrizesNow;
		private readonly BLBaseGUID paytableTemplateId;
		private readonly bool hideLeaderboard;

		public CloseContestArgs(BLBaseGUID leaderboardId, bool closeLeaderboard, bool payPrizesNow, BLBaseGUID paytableTemplateId, bool hideLeaderboard)
		{
			this.leaderboardId = leaderboardId;
			this.closeLeaderboard = closeLeaderboard;
			this.payPrizesNow = payPrizesNow;
			this.paytableTemplateId = paytableTemplateId;
			this.hideLeaderboard = hideLeaderboard;
		}

		public TCloseContestArgs CreateTransport()
		{
			// Both ids go through TLConverter.PrepareGuid, which also receives the null template
			// id when prizes are not paid now.
			return new TCloseContestArgs()
			{
				contestId = TLConverter.PrepareGuid(leaderboardId),
				closeContest = closeLeaderboard,
				payPrizesNow = payPrizesNow,
				paytableTemplateId = TLConverter.PrepareGuid(paytableTemplateId),
				hideContest = hideLeaderboard
			};
        }
	}

	internal class CloseContestBean
	{
		public bool PayPrizesAction { get; set; }

        public ContestType ContestType { get; set; }

        /// <summary>
        /// Null until the contest list reply has loaded.
        /// </summary>
        public ContestReport ContestReport { get; set; }

		public ContestPaytableTemplatesBean PaytableBean { get; set; }

		public System.IFormatProvider FormatProvider { get; set; }

		public CashDropPaytable CashDropPaytable { get; set; }

		public bool CloseContest { get; set; }

		public bool PayPrizesNow { get; set; }

		public bool CompleteContest { get; set; }

		public bool HideContest { get; set; }

		/// <summary>
		/// The callbacks are public fields. The base logic invokes OnContestLoaded,
		/// OnCashDropPaytableLoaded and OnSaveCompleted after null checks, and it assigns
		/// OpenContestSetting and Save itself.
		/// </summary>
		public System.Action OnContestLoaded;

		public System.Action OnCashDropPaytableLoaded;

		public System.Action OpenContestSetting;

		public System.Action Save;

		public System.Action<bool> OnSaveCompleted;
	}
}
