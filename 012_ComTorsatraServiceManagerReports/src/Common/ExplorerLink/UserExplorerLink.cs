/*
 * Links a user, choosing the explorer from the user's type and checking the user's face against
 * the admin's faces. The label defaults to the name, or to the login for public user info. The
 * value-only constructor gives a plain value with no link.
 */
using System;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Common;

namespace Com.Torsatra.ServiceManager.Reports.Common.ExplorerLink
{
	internal class UserExplorerLink : ExplorerLink
	{
		public UserExplorerLink(IComparable value) : base(value)
		{
		}

		public UserExplorerLink(BLUser user, bool showLink = true) : this(user, user.Name, showLink)
		{
		}

		public UserExplorerLink(BLUser user, IComparable value) : this(user, value, true)
		{
		}

		private UserExplorerLink(BLUser user, IComparable value, bool showLink) : base(user.UserType, user.Guid, value, user.Face, showLink)
		{
		}

		public UserExplorerLink(BLPublicUserInfo user) : base(user.Type, user.Guid, user.Login, user.Face, true)
		{
		}
	}
}
