/*
 * Supplies the base GUID enum converter with a table that pairs each tournament-opponent suspicion
 * value with the server GUID read from the given suspicion ids.
 */
using System.Collections.Generic;

using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common.ServerConstants;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.History.OpponentsList.Transport
{
	internal class TournamentOpponentSuspicionsEnumConverter : GuidEnumConverter<TournamentOpponentSuspicions>
	{
		public TournamentOpponentSuspicionsEnumConverter(TournamentOpponentSuspicionsIds suspicions) : base(
			new Dictionary<TournamentOpponentSuspicions, BLBaseGUID>
			{
				[TournamentOpponentSuspicions.CollectiveRoiImproved] = suspicions.CollectiveRoiImproved,
				[TournamentOpponentSuspicions.RegisteredSimultaneously] = suspicions.RegisteredSimultaneously,
				[TournamentOpponentSuspicions.RoiImproved] = suspicions.RoiImproved,
				[TournamentOpponentSuspicions.RoiPositive] = suspicions.RoiPositive,
				[TournamentOpponentSuspicions.SameCountry] = suspicions.SameCountry,
				[TournamentOpponentSuspicions.SameIp] = suspicions.SameIp
			})
		{
		}
	}
}
