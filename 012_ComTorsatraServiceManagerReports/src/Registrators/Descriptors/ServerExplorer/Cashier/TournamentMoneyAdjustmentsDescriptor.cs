/*
 * Describes the tournament money adjustments report, which loads BLTournamentMoneyAdjustment rows
 * through GET_TOURNAMENT_MONEY_ADJUSTMENTS with a BLTournamentMoneyAdjustmentFilter. No actions
 * are overridden.
 */
using System;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.ReportsBase.Descriptors;
using Com.Torsatra.ServiceManager.ReportsBase.Permissions;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.Satellite.Cashier.TM_Adjustments;
namespace Com.Torsatra.ServiceManager.Reports.Registrators.Descriptors.ServerExplorer.Cashier
{
	public class TournamentMoneyAdjustmentsDescriptor : ReportDescriptor, ITreeConfigReportItem
	{
		public override string Title
		{
			get
			{
				return "Player TM adjustments";
			}
		}

		public override MethodId LoadingMethodId
		{
			get
			{
				return MethodIdCM.GET_TOURNAMENT_MONEY_ADJUSTMENTS;
			}
		}

		public override Type TargetObjectType
		{
			get
			{
				return typeof(BLTournamentMoneyAdjustment);
			}
		}

		public override Type FilterReportType
		{
			get
			{
				return typeof(BLTournamentMoneyAdjustmentFilter);
			}
		}

		public override PermissionsInfo PermissionsInfo
		{
			get
			{
				// The permission text drops the word "Player" that appears in Title, so the two
				// literals are not interchangeable.
				return new PermissionsInfo("TM adjustments (Server Explorer)");
			}
		}
	}
}
