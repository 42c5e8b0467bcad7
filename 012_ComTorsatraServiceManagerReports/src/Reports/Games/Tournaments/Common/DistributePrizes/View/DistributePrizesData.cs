/*
 * Holds the lookup tables and formatting services shared by the prize distribution view models.
 * DistributePrizesViewModel reads the tournament type names, rule names, payout structure types
 * and doc page address from it. RuleViewModel formats money with its format provider, and the
 * whole object is handed on to the canceled players view. Properties are plain settable values
 * with no checks.
 */
using System;
using System.Collections.Generic;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Helpers;
using Com.Torsatra.ServiceManager.Reports.Common;
using ServerConstants = Com.Torsatra.ServiceManager.Reports.Common.ServerConstants;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.DistributePrizes.View
{
	internal class DistributePrizesData
	{
		public IReadOnlyDictionary<BLBaseGUID, string> TournamentTypeNames { get; set; }
		public ServerConstants.BLTourneyTypes TournamentTypes { get; set; }
		public ServerConstants.BLPayoutStructureTypes PayoutStructureTypes { get; set; }
		public IFormatProvider FormatProvider { get; set; }
		public IReadOnlyDictionary<PrizesDistributionRule, string> RuleNames { get; set; }
		public IMoneyFormat MoneyFormat { get; set; }
		public ServerConstants.BLBanTypes BanTypes { get; set; }
		public ServerConstants.BLBanStatuses BanStatuses { get; set; }
		public WebDocPageUrl WebDocPageUrl { get; set; }
	}
}
