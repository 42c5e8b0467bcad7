/*
 * Returns an avatar pack's display text with status markup. Unpublished and archived packs show
 * their name in red. Deleted packs show their Id struck out and in red. Any other status returns
 * the plain name.
 */
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Avatars.Find;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Avatars.Pack;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Common.RegistrationSettings {
	public static class AvatarsPackItemFormatter {
		public static string Format(AvatarsPackItem pack) {
			// Unpublished and archived packs keep their name, shown in red markup.
			if (pack.Status is AvatarsPackStatus.Unpublished or AvatarsPackStatus.Archived)
				return $"<color=red>{pack.Name}</color>";
			// Deleted packs show the Id rather than the name, nested inside the red color markup.
			if (pack.Status is AvatarsPackStatus.Deleted) {
				string name = $"<s>{pack.Id}</s>"; // strikeout
				return $"<color=red>{name}</color>";
			}
			return pack.Name;
		}
	}
}
