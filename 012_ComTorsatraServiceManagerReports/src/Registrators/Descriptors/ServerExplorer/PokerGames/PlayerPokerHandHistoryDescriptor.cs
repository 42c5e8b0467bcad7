/*
 * Describes the hands history report for table sessions. Its BLPlayerPokerHand rows come from
 * GET_PLAYERS_POKER_HANDS_HISTORY, are filtered by BLPlayerPokerHandFilter and are shown in a
 * BandedGridReportContext.
 */
using System;
using System.Collections.Generic;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Common.ChatHistory;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.History.HandsHistory;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.PlayerAwards;
using Com.Torsatra.ServiceManager.ReportsBase.Descriptors;
using Com.Torsatra.ServiceManager.ReportsBase.Permissions;

namespace Com.Torsatra.ServiceManager.Reports.Registrators.Descriptors.ServerExplorer.PokerGames
{
	public class PlayerPokerHandHistoryDescriptor : ReportDescriptor, ITreeConfigReportItem
	{
		public override string Title => "Hands history";
		public override Type TargetObjectType => typeof(BLPlayerPokerHand);
		public override Type FilterReportType => typeof(BLPlayerPokerHandFilter);
		public override MethodId LoadingMethodId => MethodIdCM.GET_PLAYERS_POKER_HANDS_HISTORY;
		/// <summary>
		/// The permission text is fixed here, whereas the boost pool variant takes its permission
		/// through its constructor.
		/// </summary>
		public override PermissionsInfo PermissionsInfo => new PermissionsInfo("Poker hands history for table sessions (Server Explorer)");
		public override Type DefaultActionType => typeof(ViewDetailedHandHistory);
		public override Type ReportContexType => typeof(BandedGridReportContext);

		/// <summary>
		/// Separators split four actions: detailed hand history (also the default), table hand chat
		/// history, captcha history and AwardPlayerMultiAction.
		/// </summary>
		public override IList<ITreeConfigActionItem> ActionTree =>
			new ITreeConfigActionItem[]
			{
				new ViewDetailedHandHistory(),
				new ActionSeparator(),
				new ViewTableHandChatHistoryAction(),
				new ActionSeparator(),
				new ViewCaptchaHistoryPokerHandAction(),
				new ActionSeparator(),
				new AwardPlayerMultiAction()
			};
	}
}
