/*
 * Links a gamer, choosing the explorer from the gamer's user type. The label defaults to the login
 * and showLink defaults to true, with no face check. The value-only constructor gives a plain
 * value with no link.
 */
using System;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Common;

namespace Com.Torsatra.ServiceManager.Reports.Common.ExplorerLink
{
	internal class GamerExplorerLink : ExplorerLink
	{
		public GamerExplorerLink(IComparable value) : base(value)
		{
		}

		public GamerExplorerLink(BLGamer gamer) : this(gamer, true)
		{
		}

		public GamerExplorerLink(BLGamer gamer, bool showLink) : this(gamer, gamer.Login, showLink)
		{
		}

		public GamerExplorerLink(BLGamer gamer, IComparable value) : this(gamer, value, true)
		{
		}

		public GamerExplorerLink(BLGamer gamer, IComparable value, bool showLink) : 
			base(gamer.UserType, gamer.UserId, value, showLink)
		{
		}
	}
}
