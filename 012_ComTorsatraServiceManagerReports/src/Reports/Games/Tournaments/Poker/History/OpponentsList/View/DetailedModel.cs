/*
 * Gathers everything the detailed opponent view needs into one object: the report's player,
 * opponent and ROI data, plus per-server lookups taken from the dictionary store and the session
 * cache for report.Server. The view model reads statistics from it at construction. It later uses
 * the model's format provider and games dictionary when formatting favourite games. No property is
 * reassigned after the constructor.
 */
using System;
using System.Collections.Generic;

using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Common.Dictionaries;
using Com.Torsatra.ServiceManager.Reports.Common.Games;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Common;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.History.OpponentsList.View
{
	internal class DetailedModel
	{
		public DetailedModel(  TournamentOpponentStatisticsReport report)
		{
		
			Suspicions = report.SuspicionTypes;
			PlayerInfo = report.PlayerInfo;
			OpponentInfo = report.OpponentInfo;
			PlayerTogether = report.PlayerTogether;
			OpponentTogether = report.OpponentTogether;
			PlayerApart = report.PlayerApart;
			OpponentApart = report.OpponentApart;
			CollectiveRoiTogether = report.CollectiveRoiTogether;
			CollectiveRoiApart = report.CollectiveRoiApart;

			// Both lookups are keyed by the report's server, so names and formats follow the
			// server the report came from.
			ServerDictionaries dictionaries = AllDictionaries.Instance.GetDictionaries(report.Server);
			var sessionData = SessionDataCache.Instance[report.Server];
			PlayerStatusEnumConverter playerStatusEnumConverter = new PlayerStatusEnumConverter(sessionData.Constants.PlayerStatus);

			FormatProvider = sessionData.ServerFormatProvider;
			GamesDictionary = sessionData.GamesConfig.GamesDictionary;
			// Status names come from the server dictionary DYID_PLAYER_STATUS, re-keyed by
			// PlayerStatus through a converter built from that server's status constants.
			PlayerStatusNames = playerStatusEnumConverter.ConvertDictionary(dictionaries.GetDictionary("DYID_PLAYER_STATUS"));
			Countries = sessionData.Countries;
			// The money format is chosen by the pocket and wallet of the average buy-in.
			MoneyFormat = sessionData.ServerFormatProvider.GetWalletFormat(report.AvgBuyIn.Pocket, report.AvgBuyIn.Wallet);
		}

		public IMoneyFormat MoneyFormat { get; }
		public IReadOnlyList<TournamentOpponentSuspicions> Suspicions { get; }
		public OpponentPlayerInfo PlayerInfo { get; }
		public OpponentPlayerInfo OpponentInfo { get; }
		public TournamentPlayerStatistics PlayerTogether { get; }
		public TournamentPlayerStatistics OpponentTogether { get; }
		public TournamentPlayerStatistics PlayerApart { get; }
		public TournamentPlayerStatistics OpponentApart { get; }
		public decimal CollectiveRoiTogether { get; }
		public decimal CollectiveRoiApart { get; }

		public IFormatProvider FormatProvider { get; }
		public IDictionary<string, BLBaseGame> GamesDictionary { get; }
		public IReadOnlyDictionary<Users.Common.PlayerStatus, string> PlayerStatusNames { get; }
		public IReadOnlyDictionary<BizLogic.BLBaseGUID, BLCountryDictionaryEntry> Countries { get; }
	}
}
