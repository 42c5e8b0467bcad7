/*
 * Immutable holder of a player's client names, operating system names and IP addresses; when
 * SuspiciousPokerHandGamerInfo builds it, Ips is null if the transport record has no IPs.
 */
using System.Collections.Generic;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.History.Fraud.SuspiciousHands
{
	public class GamerIps
	{
		public GamerIps( IReadOnlyList<string> clients, IReadOnlyList<string> operatingSystems, IReadOnlyList<string> ips )
		{
			Clients = clients;
			OperatingSystems = operatingSystems;
			Ips = ips;
		}
		
		public IReadOnlyList<string> Clients { get; }
		
		public IReadOnlyList<string> OperatingSystems { get; }
		
		public IReadOnlyList<string> Ips { get; }
	}
}
