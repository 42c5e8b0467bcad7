/*
 * Holds the four lists of an old-style promo-code player filter: allowed sex types, allowed users,
 * required levels and required player groups. Each list starts empty, is exposed only as a
 * read-only view and is replaced as a whole through its setter, which copies the given items in.
 * Equality compares all four lists pairwise through AreIdentical. OldLimitsRuleCodeFormatter reads
 * these lists and skips any that are empty.
 */
using System;
using System.Collections.Generic;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Groups.Common;
using Com.Torsatra.ServiceManager.Utils;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.Settings.PromotionalCodes
{
    class PromoCodeLimitsOldPlayersFilter : IEquatable<PromoCodeLimitsOldPlayersFilter>
    {
        private readonly List<BLBaseGUID> allowedSexTypes;
        private readonly List<BLUser> allowedUsers;
        private readonly List<BLBaseGUID> requiredLevel;
        private readonly List<BLPlayerGroupName> requiredPlayerGroup;

        /// <summary>
        /// All lists start empty, so a new filter contributes no nodes to a formatted rule code.
        /// </summary>
        public PromoCodeLimitsOldPlayersFilter()
        {
            allowedSexTypes = new List<BLBaseGUID>();
            allowedUsers = new List<BLUser>();
            requiredLevel = new List<BLBaseGUID>();
            requiredPlayerGroup = new List<BLPlayerGroupName>();
        }

        /// <summary>
        /// AsReadOnly wraps the live list, so a view taken earlier shows later Set calls.
        /// </summary>
        public IReadOnlyList<BLBaseGUID> AllowedSexTypes => allowedSexTypes.AsReadOnly();

        public IReadOnlyList<BLUser> AllowedUsers => allowedUsers.AsReadOnly();

        public IReadOnlyList<BLBaseGUID> RequiredLevel => requiredLevel.AsReadOnly();

        public IReadOnlyList<BLPlayerGroupName> RequiredPlayerGroup => requiredPlayerGroup.AsReadOnly();

        /// <summary>
        /// Null throws; an empty list clears the allowed sex types. Items are copied, so later
        /// changes to the caller's list don't reach the filter.
        /// </summary>
        public void SetAllowedSexTypes(IReadOnlyList<BLBaseGUID> allowedSexTypes)
        {
            if (allowedSexTypes == null)
            {
                throw new ArgumentNullException(nameof(allowedSexTypes));
            }

            this.allowedSexTypes.Clear();
            this.allowedSexTypes.AddRange(allowedSexTypes);
        }

        /// <summary>
        /// Null throws; otherwise the allowed users are replaced by a copy of the given items.
        /// </summary>
        public void SetAllowedUsers(IReadOnlyList<BLUser> allowedUsers)
        {
            if (allowedUsers == null)
            {
                throw new ArgumentNullException(nameof(allowedUsers));
            }

            this.allowedUsers.Clear();
            this.allowedUsers.AddRange(allowedUsers);
        }

        /// <summary>
        /// Null throws; otherwise the required level GUIDs are replaced by a copy of the given
        /// items.
        /// </summary>
        public void SetRequiredLevel(IReadOnlyList<BLBaseGUID> requiredLevel)
        {
            if (requiredLevel == null)
            {
                throw new ArgumentNullException(nameof(requiredLevel));
            }

            this.requiredLevel.Clear();
            this.requiredLevel.AddRange(requiredLevel);
        }

        /// <summary>
        /// Null throws; otherwise the required player groups are replaced by a copy of the given
        /// items.
        /// </summary>
        public void SetRequiredPlayerGroup(IReadOnlyList<BLPlayerGroupName> requiredPlayerGroup)
        {
            if (requiredPlayerGroup == null)
            {
                throw new ArgumentNullException(nameof(requiredPlayerGroup));
            }

            this.requiredPlayerGroup.Clear();
            this.requiredPlayerGroup.AddRange(requiredPlayerGroup);
        }

        /// <summary>
        /// A null other passes null to every comparison; all four lists must match for the result
        /// to be true.
        /// </summary>
        public bool Equals(PromoCodeLimitsOldPlayersFilter other)
        {
            return
                AllowedSexTypes.AreIdentical(other?.AllowedSexTypes) &&
                AllowedUsers.AreIdentical(other?.AllowedUsers) &&
                RequiredLevel.AreIdentical(other?.RequiredLevel) &&
                RequiredPlayerGroup.AreIdentical(other?.RequiredPlayerGroup);
        }
    }
}
