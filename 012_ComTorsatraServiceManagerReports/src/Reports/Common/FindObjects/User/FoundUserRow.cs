/*
 * Display row for a found user. It holds the user, an optional referrer and the user type's name,
 * looked up in the DYID_USER_TYPE dictionary for the user's server; Name and Face read through to
 * the user.
 */
using System.Text;
using Com.Torsatra.ServiceManager.Reports.Common.Dictionaries;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Common;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Common.FindObjects.User {
	internal class FoundUserRow {
		/// <summary>
		/// Only this constructor sets Referrer; the other two leave it null.
		/// </summary>
		public FoundUserRow(BLFoundUser foundUser) : this(foundUser.User) {
			Referrer = foundUser.Referrer;
		}

		public FoundUserRow(BLPlayer player) : this(UserHelper.ConvertPlayerToUser(player)) {
		}

		public FoundUserRow(BLUser user) {
			User = user;
			Type = AllDictionaries.Instance.GetDictionary("DYID_USER_TYPE", user.Server)[user.UserType];
		}

		public BLUser User { get; private set; }

		public BLUser Referrer { get; private set; }

		public string Type { get; private set; }

		public string Name {
			get { return User.LongName; }
		}

		public string Face {
			get { return User.Face; }
		}

		/// <summary>
		/// Builds color-tagged text; for example, type T, name N and face F give
		/// "&lt;color=gray&gt;T&lt;/color&gt; N, &lt;color=gray&gt;F&lt;/color&gt;". The face part
		/// is dropped when it is empty.
		/// </summary>
		public string ToString(bool showUserType) {
			StringBuilder sb = new StringBuilder();
			if (showUserType) {
				sb.Append(string.Format("<color=gray>{0}</color>", Type));
				sb.Append(' ');
			}
			sb.Append(User.LongName);
			if (!string.IsNullOrEmpty(User.Face)) {
				sb.Append(", ");
				sb.Append(string.Format("<color=gray>{0}</color>", User.Face));
			}
			return sb.ToString();
		}
	}
}
