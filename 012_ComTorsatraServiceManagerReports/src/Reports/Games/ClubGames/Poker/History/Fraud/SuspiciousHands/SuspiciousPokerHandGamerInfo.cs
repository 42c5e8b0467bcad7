/*
 * Builds the per-player details of a suspicious hand from a transport record, adding to what
 * SuspiciousPokerGamerInfo takes from the player and opponent records. Id arrays become display
 * strings through server dictionaries and money goes through TLConverter. The remaining fields are
 * copied as they are.
 */
using System.Collections.Generic;
using System.Linq;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Common.Dictionaries;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.History.Fraud.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.History.Common.Notes;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.SummaryInfo.PlayerGroups;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.History.Fraud.SuspiciousHands
{
	internal class SuspiciousPokerHandGamerInfo : SuspiciousPokerGamerInfo
	{
		public SuspiciousPokerHandGamerInfo( TSuspiciousPokerHandGamerInfo tPlayerInfo, TSuspiciousPokerHandGamerInfo tOpponentInfo, IServer server ) : base( tPlayerInfo, 
			tOpponentInfo, server )
		{
			IReadOnlyList<string> clients = GetStringIds( tPlayerInfo.clients, "DYID_SESSION_CLIENT", server );
			IReadOnlyList<string> operatingSystems = GetStringIds( tPlayerInfo.clients, "DYID_OPERATING_SYSTEM_TYPE", server );
			// Ips stays null when the transport record has no IP array, while the two name lists
			// are never null.
			Ips = new GamerIps( clients, operatingSystems, tPlayerInfo.ips?.ToList() );
			Net = TLConverter.GetMoney( tPlayerInfo.net );
			
			PocketCards = tPlayerInfo.pocketCards;
			Position = tPlayerInfo.position;
			NewPlayer = tPlayerInfo.newPlayer;

			// CardsCombinations stays null when the record has no combinations.
			if( tPlayerInfo.combinations != null )
			{
				CardsCombinations = new CardsCombinationsList( tPlayerInfo.combinations );
			}
		}

		private static IReadOnlyList<string> GetStringIds( TGuid[] tIds, string dictId, IServer server )
		{
			if( tIds == null )
			{
				return new List<string>();
			}

			ServerDictionaries serverDictionaries = AllDictionaries.Instance.GetDictionaries( server );
			IReadOnlyDictionary<BLBaseGUID, string> dictionary = serverDictionaries.GetDictionary( dictId );

			// Returns an empty list for a null array. Ids missing from the dictionary are dropped
			// silently and order is kept: for ids a, b and c with only a and c in the dictionary,
			// the result holds the names of a and c.
			return tIds.Select( TLConverterBase.GetBaseGUID ).Where( id => dictionary.ContainsKey( id ) ).Select( id => dictionary[id] ).ToList();
		}
		
		public GamerIps Ips { get; }
		
		public Money Net { get; }
		
		public string PocketCards { get; }
		
		public string Position { get; }
		
		public bool NewPlayer { get; }
		
		public CardsCombinationsList CardsCombinations { get; }
	}
}
