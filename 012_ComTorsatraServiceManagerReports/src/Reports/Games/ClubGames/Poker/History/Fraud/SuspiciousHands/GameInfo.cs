/*
 * Immutable record of one game's name, the short name of its wallet, its stake range and a
 * read-only list of attribute strings, all fixed by the constructor.
 */
using System.Collections.Generic;
using Com.Torsatra.ServiceManager.BizLogic;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.History.Fraud.SuspiciousHands
{
	internal class GameInfo
	{
		public GameInfo( string gameName, string walletShortName, BLDecimalRange stakes, IReadOnlyList<string> attributes )
		{
			GameName = gameName;
			WalletShortName = walletShortName;
			Stakes = stakes;
			Attributes = attributes;
		}
		
		public string GameName { get; }
		
		public string WalletShortName { get; }
		
		public BLDecimalRange Stakes { get; }
		
		public IReadOnlyList<string> Attributes { get; }
	}
}
