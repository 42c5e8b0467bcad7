/*
 * Extension methods that copy a transport tournament-statistics record into
 * TournamentPlayerStatistics. Money and decimal fields go through TLConverter, and each favourite
 * game goes through the private overload.
 */
using System.Linq;

using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.History.Common.Notes;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.History.OpponentsList.Transport
{
	internal static class TournamentPlayerStatisticsTransportConverter
	{
		public static TournamentPlayerStatistics Create(this TTournamentPlayerStatistics transport)
		{
			return new TournamentPlayerStatistics
			{
				AvgBuyIn = TLConverter.GetMoney(transport.averageBuyIn),
				Contribution = TLConverter.GetMoney(transport.contribution),
				FavoriteGames = transport.favoriteGames?.Select(Create).ToList(),
				Fee = TLConverter.GetMoney(transport.fee),
				GamesNumber = transport.gamesNumber,
				Itm = TLConverter.GetDecimal(transport.itm),
				ItmNumber = transport.itmNumber,
				Net = TLConverter.GetMoney(transport.net),
				Prize = TLConverter.GetMoney(transport.prize),
				Roi = TLConverter.GetDecimal(transport.roi),
				Notes = transport.notes is not null ? new BLPlayerNotes(transport.notes) : null
			};
		}

		private static OpponentFavoriteGame Create(this TOpponentFavoriteGame transport)
		{
			return new OpponentFavoriteGame
			{
				Attributes = transport.attributes,
				BuyIn = TLConverter.GetMoney(transport.buyIn),
				GameId = TLConverterBase.GetBaseGUID(transport.gameId),
				Name = transport.name
			};
		}
	}
}
