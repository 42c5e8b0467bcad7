/*
 * Turns a transport statistics-details record into a TournamentOpponentStatisticsDetails, which
 * Details exposes once construction ends; each of the four statistics blocks goes through the
 * TournamentPlayerStatistics transport converter.
 */
using System.Linq;

using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.GeoIP;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.History.OpponentsList.Transport
{
	internal class TournamentOpponentStatisticsDetailsTransportConverter
	{
		public TournamentOpponentStatisticsDetailsTransportConverter(TTournamentOpponentStatisticsDetails transport, IServer server)
		{
			// A missing hands count is reported as 0.
			long handsNumber = transport.handsNumber ?? 0L;
			// A null linkedIps list stays null; each entry keeps its address and gets an
			// IpLocation built against the given server.
			var linkedIps = transport.linkedIps?.Select(linkedIp => new OpponentIp(linkedIp.ip, new IpLocation(linkedIp.location, server))).ToList();

			Details = new TournamentOpponentStatisticsDetails
			{
				HandsNumber = handsNumber,
				LinkedIps = linkedIps,
				PlayerTogether = transport.playerTogether.Create(),
				PlayerApart = transport.playerApart.Create(),
				OpponentTogether = transport.opponentTogether.Create(),
				OpponentApart = transport.opponentApart.Create()
			};
		}

		public TournamentOpponentStatisticsDetails Details { get; }
	}
}
