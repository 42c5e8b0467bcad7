/*
 * Adapts a found user to the three values shown in the search popup: short id, display name and
 * face. Each value is read live from the wrapped BLUser.
 */
using Com.Torsatra.ServiceManager.Reports.Reports.Common.FindObjects.User;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Common;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Casino.Settings.GameMachinesList.Reserve.FindUserByNicknameOrShortId {
    internal class FoundUserByNicknameOrShortIdRow {
        public FoundUserByNicknameOrShortIdRow(BLFoundUser foundUser) : this(foundUser.User) {
        }

        public FoundUserByNicknameOrShortIdRow(BLUser user) {
            User = user;
        }

        public BLUser User { get; }

        /// <summary>
        /// Returns the nickname alone when FullName is null, empty or whitespace. Otherwise
        /// NickName "ace" with FullName "Full" gives "ace (Full)".
        /// </summary>
        public string Name {
            get {
                if (string.IsNullOrWhiteSpace(User.FullName)) {
                    return User.NickName;
                }

                return $"{User.NickName} ({User.FullName})";
            }
        }

        public string ShortId { 
            get { return User.ShortId.ToString(); }
        }

        public string Face => User.Face;
    }
}
