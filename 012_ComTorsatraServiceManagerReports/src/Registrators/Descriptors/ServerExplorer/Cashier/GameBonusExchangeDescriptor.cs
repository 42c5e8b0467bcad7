/*
 * Describes the game bonus exchange history report, mapping GET_GAME_BONUS_EXCHANGES to
 * BLGameBonusExchanges rows with a BLGameBonusExchangeFilter. It defines no actions of its own and
 * leaves ActionTree and DefaultActionType to ReportDescriptor.
 */
using System;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.ReportsBase.Descriptors;
using Com.Torsatra.ServiceManager.ReportsBase.Permissions;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.History.GameBonusExchanges;
namespace Com.Torsatra.ServiceManager.Reports.Registrators.Descriptors.ServerExplorer.Cashier
{
	public class GameBonusExchangeDescriptor : ReportDescriptor, ITreeConfigReportItem
	{
		public override string Title
		{
			get
			{
				return "Game bonus exchanges";
			}
		}

		public override MethodId LoadingMethodId
		{
			get
			{
				return MethodIdCM.GET_GAME_BONUS_EXCHANGES;
			}
		}

		public override Type TargetObjectType
		{
			get
			{
				return typeof(BLGameBonusExchanges);
			}
		}

		public override Type FilterReportType
		{
			get
			{
				return typeof(BLGameBonusExchangeFilter);
			}
		}

		public override PermissionsInfo PermissionsInfo
		{
			get
			{
				// The permission string is Title with the server explorer suffix added, kept as
				// its own literal.
				return new PermissionsInfo("Game bonus exchanges (Server Explorer)");
			}
		}
	}
}
