/*
 * Found-user promotion limit that allows only specific players. Searches run through the bean's
 * FindUsersService, and the chosen users are stored in Promotion.AllowedUser. The user type is
 * hidden and the searched objects are called "players".
 */
using Com.Torsatra.ServiceManager.Reports.Common;
using System.Collections.Generic;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.FindObjects.User;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Common;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Promotions.Promotions.Limits
{
	internal class AllowedUsersConverter : BaseFoundUserConverter
	{
		protected override FindMultiUsersService FindMultiUsersService => this.bean.FindUsersService;

		protected override IReadOnlyList<BLUser> AllowedUsers
		{
			get => this.bean.Promotion.AllowedUser;
			set => this.bean.Promotion.AllowedUser = value;
		}
		protected override bool UserTypeVisible => false;

		protected override string ObjectType => "players";

		public override string ToString()
		{
			return "Allow Only Specified Users";
		}
	}
}
