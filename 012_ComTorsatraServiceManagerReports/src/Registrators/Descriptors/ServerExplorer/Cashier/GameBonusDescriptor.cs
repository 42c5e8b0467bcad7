/*
 * Describes the game bonuses report, in which GET_GAME_BONUSES loads BLGameBonus rows filtered by
 * BLGameBonusFilter. The default action opens the games filter, which is also first in the action
 * list, followed by the exchange and delete actions.
 */
using System;
using System.Collections.Generic;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.ReportsBase.Descriptors;
using Com.Torsatra.ServiceManager.ReportsBase.Permissions;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Cashier.GameBonus;
namespace Com.Torsatra.ServiceManager.Reports.Registrators.Descriptors.ServerExplorer.Cashier
{
	public class GameBonusDescriptor : ReportDescriptor, ITreeConfigReportItem
	{
		public override string Title
		{
			get
			{
				return "Game bonuses";
			}
		}

		public override MethodId LoadingMethodId
		{
			get
			{
				return MethodIdCM.GET_GAME_BONUSES;
			}
		}

		public override Type TargetObjectType
		{
			get
			{
				return typeof(BLGameBonus);
			}
		}

		public override Type FilterReportType
		{
			get
			{
				return typeof(BLGameBonusFilter);
			}
		}

		public override PermissionsInfo PermissionsInfo
		{
			get
			{
				return new PermissionsInfo("Game bonuses (Server Explorer)");
			}
		}

		public override Type DefaultActionType
		{
			get
			{
				return typeof(OpenGamesFilterAction);
			}
		}

		public override IList<ITreeConfigActionItem> ActionTree
		{
			get
			{
				// Builds a new List on every read. The order of the Add calls sets the order of
				// the three actions, with no separator between them.
				List<ITreeConfigActionItem> list = new List<ITreeConfigActionItem>();
				list.Add(new OpenGamesFilterAction());
				list.Add(new ExchangeGameBonusAction());
				list.Add(new DeleteGameBonusAction());
				return list;
			}
		}
	}
}
