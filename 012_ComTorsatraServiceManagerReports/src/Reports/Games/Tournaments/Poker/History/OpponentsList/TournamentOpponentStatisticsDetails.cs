/*
 * Plain data record for the details of one player and opponent pair. It holds the hands count, the
 * linked IPs, and four statistics sets: player and opponent, each playing together and apart.
 */
using System.Collections.Generic;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.History.OpponentsList
{
	class TournamentOpponentStatisticsDetails
	{
		public long HandsNumber { get; set; }

		public IReadOnlyList<OpponentIp> LinkedIps { get; set; }

		public TournamentPlayerStatistics PlayerTogether { get; set; }

		public TournamentPlayerStatistics OpponentTogether { get; set; }

		public TournamentPlayerStatistics PlayerApart { get; set; }

		public TournamentPlayerStatistics OpponentApart { get; set; }
	}
}
