/*
 * Describes the poker boost pools report, with PokerBoostPoolsReport rows from
 * GET_POKER_BOOST_POOLS_LIST filtered by PokerBoostPoolsReportFilter. It offers actions for
 * opening settings, enabling, disabling, cloning and editing tags.
 */
using System;
using System.Collections.Generic;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.ReportsBase.Descriptors;
using Com.Torsatra.ServiceManager.ReportsBase.Permissions;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Settings.BoostPools;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Settings.TableGroups;

namespace Com.Torsatra.ServiceManager.Reports.Registrators.Descriptors.ServerExplorer.PokerGames
{
	public class PokerBoostPoolDescriptor : ReportDescriptor, ITreeConfigReportItem
	{
		public override string Title => "Poker boost pools";
		public override Type TargetObjectType => typeof(PokerBoostPoolsReport);
		public override Type FilterReportType => typeof(PokerBoostPoolsReportFilter);
		public override MethodId LoadingMethodId => MethodIdCM.GET_POKER_BOOST_POOLS_LIST;
		public override PermissionsInfo PermissionsInfo => new PermissionsInfo("Poker boost pools");

		/// <summary>
		/// Separators group the actions as settings, enable and disable, clone, and tags. A new
		/// array is built on each read.
		/// </summary>
		public override IList<ITreeConfigActionItem> ActionTree =>
			new ITreeConfigActionItem[]
			{
				new OpenPokerPoolSettingsAction(),
				new ActionSeparator(),
				new EnablePokerPoolAction(),
				new DisablePokerPoolAction(),
				new ActionSeparator(),
				new ClonePokerBoostPoolAction(),
				new ActionSeparator(),
                new EditPokerPoolSettingTagsAction()
            };

		public override Type DefaultActionType => typeof(OpenBoostPoolAction);
	}
}
