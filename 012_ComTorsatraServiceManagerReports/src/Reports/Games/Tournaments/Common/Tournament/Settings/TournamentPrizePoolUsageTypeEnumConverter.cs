/*
 * Maps each prize pool usage type (house, self, target tournament) to its GUID from the supplied
 * usage id set, and hands this table to the generic GUID enum converter base.
 */
using System.Collections.Generic;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common.ServerConstants;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Tournament.Settings
{
	internal class TournamentPrizePoolUsageTypeEnumConverter : GuidEnumConverter<TournamentPrizePoolUsageType>
	{
		public TournamentPrizePoolUsageTypeEnumConverter(TournamentPrizePoolUsageIds usages) : base(
			new Dictionary<TournamentPrizePoolUsageType, BLBaseGUID>
			{
				[TournamentPrizePoolUsageType.House] = usages.House,
				[TournamentPrizePoolUsageType.Self] = usages.Self,
				[TournamentPrizePoolUsageType.TargetTournament] = usages.TargetTournament
			})
		{
		}
	}
}
