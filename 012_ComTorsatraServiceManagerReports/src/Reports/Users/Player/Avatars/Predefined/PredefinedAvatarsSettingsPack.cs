/*
 * Read-only model of a pack listed in the predefined avatars settings, holding its id, name,
 * status, avatars and a total. A null avatar list is replaced by an empty one, so Avatars is never
 * null.
 */
using System.Collections.Generic;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Avatars.Pack;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Avatars.Predefined
{
	public class PredefinedAvatarsSettingsPack : Entity
	{
		public PredefinedAvatarsSettingsPack(BLBaseGUID id, string name, AvatarsPackStatus status,
			IReadOnlyList<AvatarContent> avatars, int total) : base(id)
		{
			Name = name;
			Status = status;
			Total = total;
			Avatars = avatars ?? new List<AvatarContent>();
		}

		public string Name { get; }

		public AvatarsPackStatus Status { get; }

		public IReadOnlyList<AvatarContent> Avatars { get; }

		public int Total { get; }
	}
}
