/*
 * Holds one row of the player group report, built from a transport item. The display properties
 * each carry attributes that set their category, label, links and sums, and GetOrderProperties
 * fixes the column order. The three counts are wrapped as link values whose flag is set only for
 * counts above zero. Allowed and denied permissions are folded into one text. The id-only
 * constructor sets just the Guid and leaves every other field at its default.
 */
using System.Collections.Generic;
using System.Text;

using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Common;
using Com.Torsatra.ServiceManager.TransportLayer;
using Com.Torsatra.ServiceManager.Utils;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Groups
{
    [ClassVersion("1.0")]
    internal class BLPlayerGroupListItem : BLReportBase
    {
        private readonly string groupName;
        private readonly BLInitiator initiator;
        private readonly System.DateTime lastChangeDate;
        private readonly int totalIncluded;
        private readonly NumericLinkValue permanentlyExcludedLink;
        private readonly NumericLinkValue permanentlyIncludedLink;
        private readonly NumericLinkValue totalIncludedLink;
        private readonly string permissions;
        /// <summary>
        /// Builds a row that knows only its group id: the name, counts, permissions and date stay
        /// null or zero.
        /// </summary>
        public BLPlayerGroupListItem(BLBaseGUID groupId, IServer server)
            : base(server)
        {
            this.Guid = new BLGUID(groupId, server);
        }

        protected BLPlayerGroupListItem(TPlayerGroupListItem transport, IServer server)
            : base(transport, server)
        {
            groupName = transport.groupName;
            int tmp = transport.permanentlyExcluded;
            // The flag is true only for positive counts. For example, 3 gives (3, true) and 0
            // gives (0, false).
            permanentlyExcludedLink = new NumericLinkValue(tmp, tmp > 0);
            tmp = transport.permanentlyIncluded;
            permanentlyIncludedLink = new NumericLinkValue(tmp, tmp > 0);
            this.totalIncluded = transport.totalIncluded;
            totalIncludedLink = new NumericLinkValue(totalIncluded, totalIncluded > 0);
            // With no initiator in the transport the field stays null, and the Initiator property
            // passes that null to UserHelper.GetLoginOrSystem.
            if (transport.initiator != null)
            {
                this.initiator = new BLInitiator(transport.initiator);
            }
            this.lastChangeDate = TLConverterBase.GetDateTime(transport.lastChangeDate);
            this.permissions = GetPermissions(transport.allowedPermissions, transport.deniedPermissions);
        }

        protected BLPlayerGroupListItem()
        {
        }

        /// <summary>
        /// Builds up to two labelled lines. With allowed {A, B} and denied {C}, the result is
        /// "Allowed: " plus the comma-separated A and B, a newline, then "Denied: " plus C. If only
        /// one list has entries, only its line appears with no newline. If both are empty, the
        /// result is an empty string.
        /// </summary>
        private static string GetPermissions(System.Collections.Generic.ICollection<string> allowedPermissions, System.Collections.Generic.ICollection<string> deniedPermissions)
        {
            StringBuilder stringBuilder = new StringBuilder();

            if (!CollectionUtils.IsEmpty(allowedPermissions))
            {
                stringBuilder.Append("Allowed: ");
                stringBuilder.Append(StringUtils.GetCommaSeparatedString(allowedPermissions));
            }

            if (!CollectionUtils.IsEmpty(deniedPermissions))
            {
                // The newline is added only when an Allowed line comes before, so a lone Denied
                // line has no leading break.
                if (stringBuilder.Length > 0)
                {
                    stringBuilder.Append("\n");
                }

                stringBuilder.Append("Denied: ");
                stringBuilder.Append(StringUtils.GetCommaSeparatedString(deniedPermissions));
            }

            return stringBuilder.ToString();
        }

        [CommonCategory, DisplayText("Group name")]
        public string GroupName => groupName;

        [CommonCategory, DisplayText("Total included"), ShowLinkButton("PLAYERS_LINK_FROM_PLAYER_GROUP_TOTAL"),Summary(SummaryType.Sum)]
        public NumericLinkValue TotalIncludedLink => totalIncludedLink;

        [CommonCategory, DisplayText("Permanently included"), ShowLinkButton("PLAYERS_LINK_PLAYER_GROUP_INCLUDED"),Summary(SummaryType.Sum)]
        public NumericLinkValue PermanentlyIncludedLink => permanentlyIncludedLink;

        [CommonCategory, DisplayText("Permanently excluded "), ShowLinkButton("PLAYERS_LINK_PLAYER_GROUP_EXCLUDED"),Summary(SummaryType.Sum)]
        public NumericLinkValue PermanentlyExcludedLink => permanentlyExcludedLink;

        [CommonCategory, DisplayText("Permissions"), MemoString]
        public string Permissions => permissions;

        [CommonCategory, DisplayText("Last change date"), DisplayFormatString("G")]
        public System.DateTime LastChangeDate => lastChangeDate;

        [CommonCategory, DisplayText("Last change admin")]
        public string Initiator => UserHelper.GetLoginOrSystem(initiator);

        /// <summary>
        /// Gives the plain count with no display attributes, for code that needs the number rather
        /// than the link value.
        /// </summary>
        public int TotalIncluded => totalIncluded;

        public override string GetCaption()
        {
            return "Player Groups";
        }

        /// <summary>
        /// The names listed here set the column order. Properties not listed, such as
        /// TotalIncluded, are not part of that order.
        /// </summary>
        public override string[] GetOrderProperties()
        {
            return new[] {nameof(GroupName), nameof(TotalIncludedLink), nameof(PermanentlyIncludedLink),
                nameof(PermanentlyExcludedLink), nameof(Permissions), nameof(LastChangeDate), nameof(Initiator)};
        }
    }
}
