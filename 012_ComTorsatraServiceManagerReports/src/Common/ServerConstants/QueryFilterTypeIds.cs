/*
 * Converts the thirteen query filter type identifiers of a TQueryFilterType into BLBaseGUID values
 * that report queries can compare a filter kind against. They fall into player fields (email,
 * nickname, login, short id), gamer and history gamer fields (login, nickname, short id), and
 * three single cases: clan member login, logged session player login and chat message sender name.
 * Each value is built once in the constructor and kept in a get-only property.
 */
using BizLogic = Com.Torsatra.ServiceManager.BizLogic;
using TransportLayer = Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Common.ServerConstants
{
	/// <summary>
	/// TQueryFilterType
	/// </summary>
	public class QueryFilterTypeIds
	{
		/// <summary>
		/// The transport members read here are camelCase, and each property is the same name in
		/// Pascal case. A new filter type needs both a property and an assignment, or the property
		/// stays null.
		/// </summary>
		public QueryFilterTypeIds(TransportLayer.TQueryFilterType queryFilterType)
		{
			PlayerEmail = new BizLogic.BLBaseGUID(0, queryFilterType.playerEmail);
			PlayerNickname = new BizLogic.BLBaseGUID(0, queryFilterType.playerNickname);
			PlayerLogin = new BizLogic.BLBaseGUID(0, queryFilterType.playerLogin);
			PlayerShortId = new BizLogic.BLBaseGUID(0, queryFilterType.playerShortId);
			ClanMemberLogin = new BizLogic.BLBaseGUID(0, queryFilterType.clanMemberLogin);
			HistoryGamerLogin = new BizLogic.BLBaseGUID(0, queryFilterType.historyGamerLogin);
			HistoryGamerNickname = new BizLogic.BLBaseGUID(0, queryFilterType.historyGamerNickname);
			GamerLogin = new BizLogic.BLBaseGUID(0, queryFilterType.gamerLogin);
			GamerNickname = new BizLogic.BLBaseGUID(0, queryFilterType.gamerNickname);
			LoggedSessionPlayerLogin = new BizLogic.BLBaseGUID(0, queryFilterType.loggedSessionPlayerLogin);
			GamerShortId = new BizLogic.BLBaseGUID(0, queryFilterType.gamerShortId);
			HistoryGamerShortId = new BizLogic.BLBaseGUID(0, queryFilterType.historyGamerShortId);
			ChatMessageSenderName = new BizLogic.BLBaseGUID(0, queryFilterType.chatMessageSenderName);
		}
		/// <summary>
		/// The Player, Gamer and HistoryGamer families each carry their own login, nickname and
		/// short id identifiers, so a login filter must be matched against the family it belongs to
		/// rather than against one shared value.
		/// </summary>
		public BizLogic.BLBaseGUID PlayerEmail { get; }
		public BizLogic.BLBaseGUID PlayerNickname { get; }
		public BizLogic.BLBaseGUID PlayerLogin { get; }
		public BizLogic.BLBaseGUID PlayerShortId { get; }
		public BizLogic.BLBaseGUID ClanMemberLogin { get; }
		public BizLogic.BLBaseGUID HistoryGamerLogin { get; }
		public BizLogic.BLBaseGUID HistoryGamerNickname { get; }
		public BizLogic.BLBaseGUID GamerLogin { get; }
		public BizLogic.BLBaseGUID GamerNickname { get; }
		public BizLogic.BLBaseGUID LoggedSessionPlayerLogin { get; }
		public BizLogic.BLBaseGUID GamerShortId { get; }
		public BizLogic.BLBaseGUID HistoryGamerShortId { get; }
		public BizLogic.BLBaseGUID ChatMessageSenderName { get; }
	}
}
