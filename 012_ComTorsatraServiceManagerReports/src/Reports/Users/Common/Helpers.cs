/*
 * Helpers shared by the user reports. UserHelper reads nicknames and logins from several user
 * models and turns null into an empty string or the SYSTEM resource text. It also converts
 * webmasters, agents and players into BLUser, and decides whether a player or affiliate counts as
 * enabled by comparing status GUIDs or enum values with the session constants. The other types map
 * user type enums to GUIDs, summarise player levels as counted lines of text, and normalise phone
 * numbers before they are sent.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Com.Torsatra.ServiceManager.Reports.Common.ServerConstants;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.SummaryInfo;
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.BizLogic.Interfaces;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Helpers;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Webmaster.SummaryInfo;
using Com.Torsatra.ServiceManager.Utils;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Registrators;
using System.Text.RegularExpressions;
using Com.Torsatra.ServiceManager.ReportsBase;
using Com.Torsatra.ServiceManager.Reports.Common.Dictionaries;
using Com.Torsatra.ServiceManager.Reports.Properties;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Common
{
	/// <summary>
	/// Most lookups take the server constants from SessionDataCache for the object's own server, so
	/// that server's session data must be loaded first.
	/// </summary>
	internal static class UserHelper
	{
		#region NickName

		/// <summary>
		/// Every accessor in this region returns string.Empty for a null argument instead of
		/// throwing.
		/// </summary>
		public static string GetNickName(BLGamer gamer)
		{
			if (gamer == null)
			{
				return string.Empty;
			}
			return gamer.Nickname;
		}

        public static string GetNickName(BLPlayer gamer)
        {
            if (gamer == null)
            {
                return string.Empty;
            }

            return gamer.NickName;
        }

        public static string GetNickName(this BLUser user)
        {
            if (user == null)
            {
                return string.Empty;
            }

            return user.NickName;
        }

        #endregion

        #region Login

        public static string GetLogin(BLGamer gamer)
        {
            if (gamer == null)
            {
                return string.Empty;
            }

            return gamer.Login;
        }

        public static string GetLogin(this BLUser user)
        {
            if (user == null)
            {
                return string.Empty;
            }

            return user.Name;
        }

        /// <summary>
        /// Unlike GetLogin, a null user gives the SYSTEM resource text rather than an empty string.
        /// </summary>
        public static string GetLoginOrSystem(BLUser user)
        {
            return user == null ? Resources.SYSTEM : user.Name;
        }

        public static string GetLoginOrSystem(BLInitiator user)
        {
            return user == null ? Resources.SYSTEM : user.Name;
        }

        /// <summary>
        /// For BLPlayer the login is the Account property.
        /// </summary>
        public static string GetLogin(BLPlayer user)
        {
            if (user == null)
            {
                return string.Empty;
            }

            return user.Account;
        }

        #endregion

        #region Info Messages

        /// <summary>
        /// RegDate is converted to local time first. Example: "jdoe" with full name "John Doe"
        /// gives "jdoe (John Doe) registered &lt;short date&gt; &lt;short time&gt;". A blank full
        /// name drops the parentheses. The user must not be null.
        /// </summary>
        public static string GetFoundUserText(BLUser user)
        {
            var regDate = TimeZoneManager.Instance.GetLocal(user.RegDate);
            if (StringUtils.IsTrimmedEmptyString(user.FullName))
            {
                return user.Name + " registered " + regDate.ToShortDateString() + " " +
                       regDate.ToShortTimeString();
            }

            return user.Name + " (" + user.FullName + ") registered " +
                   regDate.ToShortDateString() + " " + regDate.ToShortTimeString();
        }

        #endregion

        #region Convertions


        private static BLConstants GetConstants(IServer server)
        {
            return SessionDataCache.Instance[server].Constants;
        }

        /// <summary>
        /// Each conversion in this region builds a BLUser through the server-only constructor and
        /// an object initializer. Setting Name and FullName recomputes LongName, and setting
        /// UserType looks up the type text. Status, Alias and NickName stay unset, and ShortId
        /// stays empty.
        /// </summary>
        public static BLUser ConvertWebmasterToUser(BLWebmaster webmaster)
        {
            return new BLUser(webmaster.Server)
            {
                Guid = webmaster.Guid,
                Name = webmaster.Account,
                FullName = webmaster.FullName,
                UserType = GetConstants(webmaster.Server).UserTypes.Webmaster
            };
        }

        public static BLUser ConvertAgentToUser(BLAgentInfo agent)
        {
            return new BLUser(agent.Server)
            {
                Guid = agent.Guid,
                Name = agent.Login,
                FullName = agent.FullName,
                UserType = GetConstants(agent.Server).UserTypes.Agent
            };
        }

        public static BLUser ConvertPlayerToUser(BLPlayer player)
        {
            return new BLUser(player.Server)
            {
                Guid = player.Guid,
                Name = player.Account,
                FullName = player.FullName,
                UserType = GetConstants(player.Server).UserTypes.Player
            };
        }

        #endregion

        #region IsEnabled

        /// <summary>
        /// An affiliate is enabled unless its selected status is Pending or Failed; every other
        /// status counts as enabled. Selected must hold a BLBaseGUID, or the cast throws.
        /// </summary>
        public static bool IsAffiliateEnabled(BLWebmasterSummaryInfo affiliate)
        {
            var constants = GetConstants(affiliate.Server).WebmasterStatuses;
            var pending = constants.Pending;
            var failed = constants.Failed;
            var actual = (BLBaseGUID)affiliate.Status.Selected;
            return !pending.Equals(actual) && !failed.Equals(actual);

        }

        public static bool IsPlayerEnabled(this BLPlayerSummaryInfo player)
        {
            return IsPlayerEnabled(player.Status);
        }

        public static bool IsPlayerEnabled(BLPlayer player)
        {
            var playerStatus = GetConstants(player.Server).PlayerStatus;
            return IsPlayerEnabled(player.Status, playerStatus);
        }

		/// <summary>
		/// Any user that is not a player is reported as disabled, whatever its status.
		/// </summary>
		public static bool IsPlayerEnabled(BLUser user)
		{
			if (!user.IsPlayer) return false;
            var guid = user.Status;
            var playerStatus = GetConstants(user.Server).PlayerStatus;
            return IsPlayerEnabled(guid, playerStatus);
        }

        public static bool IsPlayerEnabled(BLPublicPlayerInfo player)
        {
            var playerStatus = GetConstants(player.Server).PlayerStatus;
            return IsPlayerEnabled(player.StatusId, playerStatus);
        }

        /// <summary>
        /// Enabled means registered (neither Pending nor Failed) and not Deleted. For example,
        /// Active, Locked and Restricted all count as enabled.
        /// </summary>
        public static bool IsPlayerEnabled(BLBaseGUID status, BLPlayerStatus playerStatus)
        {
            return IsPlayerRegistered(status, playerStatus) && !playerStatus.Deleted.Equals(status);
        }

        /// <summary>
        /// The enum version applies the same rule as the GUID version above.
        /// </summary>
        public static bool IsPlayerEnabled(PlayerStatus status)
        {
            return IsPlayerRegistered(status) && status != PlayerStatus.Deleted;
        }

        #endregion IsEnabled

        public static bool IsPlayerRegistered(BLPlayerSummaryInfo player)
        {
            return IsPlayerRegistered(player.Status);
        }
        private static bool IsPlayerRegistered(BLBaseGUID status, BLPlayerStatus playerStatus)
        {
            return !playerStatus.Pending.Equals(status) && !playerStatus.Failed.Equals(status);
        }

        private static bool IsPlayerRegistered(PlayerStatus status)
        {
            return status != PlayerStatus.Pending && PlayerStatus.Failed != status;
        }

        /// <summary>
        /// An empty list gives null, not an empty list, and a null argument makes Any throw
        /// ArgumentNullException.
        /// </summary>
        public static IReadOnlyList<BLBaseGUID> GetPlayerIds(IReadOnlyList<BLPlayer> players)
        {
            return players.Any() ? players.Select(player => player.Guid).ToList() : null;
        }
	}

    /// <summary>
    /// Maps five UserType values to the matching user type GUIDs from the server constants.
    /// </summary>
    public class UserTypeEnumConverter : GuidEnumConverter<UserType>
    {
        public UserTypeEnumConverter(BLUserTypes userTypeIds) : base(new Dictionary<UserType, BLBaseGUID>
        {
            { UserType.Agent, userTypeIds.Agent },
            { UserType.Admin, userTypeIds.Admin },
            { UserType.Player, userTypeIds.Player },
            { UserType.Webmaster, userTypeIds.Webmaster },
            { UserType.Bot, userTypeIds.Bot }
        })
        { }
    }

    /// <summary>
    /// Summarises player levels as text. A single entry is used as it is. Otherwise each non-null
    /// level becomes a line "level - count"; for example, ["Gold", "Silver", "Gold"] yields lines
    /// "Gold - 2" and "Silver - 1". If the collection is empty or holds only nulls, Info stays
    /// null.
    /// </summary>
    internal sealed class LevelsInfo
    {
        public LevelsInfo(ICollection<string> levels)
        {
            // With exactly one entry no counting is done, so a lone null becomes Info directly.
            if (levels.Count == 1)
            {
                Info = levels.GetFirstElement();
                return;
            }

            IDictionary<string, int> levelsDict = new Dictionary<string, int>();
            foreach (var level in levels)
            {
                if (level == null)
                {
                    continue;
                }

                // A repeated level only raises its count, so each distinct level gives one line.
                if (levelsDict.ContainsKey(level))
                {
                    levelsDict[level]++;
                    continue;
                }

                levelsDict.Add(level, 1);
            }

            if (!levelsDict.IsEmpty())
            {
                ICollection<string> levelsTextInfo = new List<string>();

                foreach (var levelCount in levelsDict)
                {
                    levelsTextInfo.Add($"{levelCount.Key} - {levelCount.Value}");
                }

                Info = StringUtils.GetSeparatedString(levelsTextInfo, "\n");
            }
        }
        public string Info { get; }
    }

    internal static class PhoneUtils
    {
        /// <summary>
        /// Null or empty input gives null.
        /// </summary>
        public static string CleanPhoneNumber(string phoneNumber, IServer server)
        {
            if (String.IsNullOrEmpty(phoneNumber))
            {
                return null;
            }

            // When the data encryption feature is on, the value passes through unchanged apart
            // from PrepareString.
            if (FeatureManager.Instance.HasFeature(new Feature(FeatureKeys.DATA_ENCRYPTION), server))
            {
                //Phone number is encrypted and shouldn't be modified
                return TLConverter.PrepareString(phoneNumber);
            }

            //remove all except the numbers
            var cleanPhoneNumber = Regex.Replace(phoneNumber, "[^0-9]", String.Empty);
            
            // Only a '+' at the very first character is kept. For example, "+1 (234) 567-89" gives
            // "+123456789", but " +12" with a leading space gives "12".
            if (phoneNumber.StartsWith("+"))
            {
                //add '+' in the beggining if needed
                cleanPhoneNumber = "+" + cleanPhoneNumber;
            }

            return TLConverter.PrepareString(cleanPhoneNumber);
        }
    }
}
