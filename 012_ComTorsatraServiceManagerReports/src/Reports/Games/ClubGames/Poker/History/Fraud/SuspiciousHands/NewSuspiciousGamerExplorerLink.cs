/*
 * Gamer explorer link that also carries an IsNew flag fixed at construction; the gamer and the
 * comparable value go unchanged to GamerExplorerLink.
 */
using System;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common.ExplorerLink;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Common;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.History.Fraud.SuspiciousHands
{
	internal class NewSuspiciousGamerExplorerLink : GamerExplorerLink
	{
		public NewSuspiciousGamerExplorerLink( BLGamer gamer, IComparable value, bool isNew )
			: base( gamer, value )
		{
			IsNew = isNew;
		}

		public bool IsNew { get; }
	}
}
