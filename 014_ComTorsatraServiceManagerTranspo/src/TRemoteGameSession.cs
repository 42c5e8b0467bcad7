using System;

namespace Com.Torsatra.ServiceManager.TransportLayer
{
	/// <summary>
	/// Identifiable remote game session: player, game and remote system ids and names, nullable
	/// start and finish dates, status, and TMoney totals for bets, buy-ins and their bonus forms,
	/// balances, payout, win, house revenue and comp points.
	/// </summary>
	public class TRemoteGameSession : TIdentifiableTransportObject
	{
		public TMoney   bet;
		public TMoney	bonusBet;
		public TMoney	bonusBuyIn;
		public TMoney   buyIn;
		public TMoney   closingBalance;
		public string   comment;
		public TMoney   compPoints;
		public string   details;
		public DateTime? finishDate;
		public TMoney   gameBonusBet;
		public TMoney	gameBonusBuyIn;
		public TGuid    gameGuid;
		public string   gameName;
		public string   historyUrl;
		public TMoney   houseRevenue;
		public TMoney   initialBalance;
		public TMoney   payout;
		public TPlayer  player;
		public TGuid    remoteSystemGuid;
		public string   remoteSystemName;
		public DateTime? startDate;
		public TGuid    status;
		public TMoney   win;
	}
}
