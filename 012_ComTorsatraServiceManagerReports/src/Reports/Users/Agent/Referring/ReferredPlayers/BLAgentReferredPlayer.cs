/*
 * Builds one read-only report row for a player referred by an agent, from a TReferredPlayersItem
 * transport item. The constructor converts every transport field once through TLConverter. It
 * looks up the campaign type and link status texts in server dictionaries, and it wraps the player
 * in a BLPlayer that several display properties read from. The attributes on each property set its
 * caption, category, visibility and feature gating. GetOrderProperties fixes the column order by
 * property name. LinkStatus and IsMoved are derived from ReferredStatus, so they are only
 * meaningful on a row built by the transport constructor.
 */
using System;
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Common.ExplorerLink;
using Com.Torsatra.ServiceManager.Reports.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.SummaryInfo;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.SummaryInfo.PlayerGroups;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Webmaster.Referring.AffiliateCampaigns;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Agent.Referring.ReferredPlayers
{
    [ClassVersion("1.28")]
    internal class BLAgentReferredPlayer : BLReportBase, INewContextObject
    {
        #region Constructors

        /// <summary>
        /// Leaves every get-only property at its default, so Player and ReferredStatus are null and
        /// the delegating properties would throw if read.
        /// </summary>
        protected BLAgentReferredPlayer() { }

        /// <summary>
        /// The order of assignments matters: CampaignTypeId must be set before CampaignType, Player
        /// before PlayerStatus, and ServerDictionaries and Constants are read after the base
        /// constructor has already run.
        /// </summary>
        protected BLAgentReferredPlayer(TReferredPlayersItem transport, IServer server)
            : base(transport, server)
        {
            ContextId = TLConverter.GetGUID(server, transport.agentId);
            AgentLogin = TLConverter.PrepareString(transport.agentLogin);
            CampaignTypeId = TLConverter.GetBaseGUID(transport.campaignType);
            // Turns the campaign type id just converted into its display name through the
            // dictionary lookup.
            CampaignType = GetCampaignTypeDetails(CampaignTypeId);
            Player = new BLPlayer(transport.player, server);
            // Reads Player.Trusted from the BLPlayer created on the previous line, so the two
            // lines cannot be swapped.
            PlayerStatus = GetPlayerStatusIconString(Player, Player.Trusted);
            UnpaidRevenue = TLConverter.GetMoney(transport.unpaidRevenue, false);
            PaidRevenue = TLConverter.GetMoney(transport.paidRevenue, false);
            // Stays null when the transport has no last-revenue details.
            LastRevenue = GetLastRevenue(transport.lastRevenueDetails);
            Balance = TLConverter.GetMoney(transport.currentBalance, false);
            UnpaidRake = TLConverter.GetMoney(transport.unpaidRake, false);
            TotalRake = TLConverter.GetMoney(transport.totalRake, false);
            UnpaidDeposit = TLConverter.GetMoney(transport.unpaidDeposit, false);
            TotalDeposit = TLConverter.GetMoney(transport.totalDeposit, false);
            EarnedCP = TLConverter.GetMoney(transport.earnedCompPoints, false);
            RegistrationDate = TLConverter.GetDateTime(transport.registrationDate);
            // Passes the three group membership lists from the transport as they are;
            // BLPlayerGroupsInfo and the server do the interpretation.
            PlayerGroups = new BLPlayerGroupsInfo(transport.simplyIncludedInGroups, transport.permanentlyIncludedInGroups, transport.permanentlyExcludedFromGroups, server);
            ReferringInfo = GetReferringInfo(transport.referringInfo);
            // Reads the same transport.referringInfo as the line above, this time for link status
            // and movement data.
            ReferredStatus = GetReferredStatusDetails(transport.referringInfo);
        }
        #endregion

        #region Properties

        [CommonCategory]
        [DisplayText("Agent")]
        public string AgentLogin { get; }

        [CommonCategory]
        [DisplayText("Campaign type")]
        public string CampaignType { get; }

        [CommonCategory]
        [DisplayText("Unpaid revenue")]
        public Money? UnpaidRevenue { get; }

        [CommonCategory]
        [DisplayText("Link activity")]
        public ReferredStatusDetails ReferredStatus { get; }

        [CommonCategory]
        [DisplayText("Referring info")]
        public ReferringInfo ReferringInfo { get; }

        /// <summary>
        /// Hidden by default but still available to the column chooser; the value comes from the
        /// wrapped player.
        /// </summary>
        [CommonCategory]
        [DisplayText("Face")]
        [DefaultHidden]
        public string Face => Player.Face;

        [CommonCategory]
        [DisplayText("Short ID")]
        [Feature(Registrators.FeatureKeys.SHORT_ID)]
        public ShortId ShortId => Player.ShortId;

        /// <summary>
        /// Builds a new link object on every read, wrapping the current Player.
        /// </summary>
        [CommonCategory]
        [DisplayText("Player")]
        [ShowLinkButton]
        public PlayerExplorerLink PlayerLogin => new PlayerExplorerLink(Player);

        [CommonCategory]
        [DisplayText("Nickname")]
        public string NickName => Player.NickName;

        [CommonCategory]
        [DisplayText("Current balance")]
        public Money Balance { get; }

        /// <summary>
        /// Reads Player.CompPointsLevel.Name on every access, so it needs a non-null level on the
        /// player.
        /// </summary>
        [CommonCategory]
        [DisplayText("Level")]
        [Feature(Registrators.FeatureKeys.PLAYER_CP_LEVEL)]
        public string Level => Player.CompPointsLevel.Name;

        [CommonCategory]
        [DisplayText("Player groups")]
        public BLPlayerGroupsInfo PlayerGroups { get; }

        [CommonCategory]
        [DisplayText("Last revenue")]
        public LastRevenueDetails LastRevenue { get; }

        [CommonCategory]
        [DisplayText("Paid revenue")]
        public Money PaidRevenue { get; }

        [CommonCategory]
        [DisplayText("Unpaid proceeds")]
        public Money UnpaidRake { get; }

        [CommonCategory]
        [DisplayText("Total proceeds")]
        public Money TotalRake { get; }

        [CommonCategory]
        [DisplayText("Unpaid deposit")]
        [Feature(Registrators.FeatureKeys.PPA_PROGRAM)]
        public Money UnpaidDeposit { get; }

        [CommonCategory]
        [DisplayText("Total deposit")]
        public Money TotalDeposit { get; }

        [CommonCategory]
        [DisplayText("Earned CP")]
        [Feature(Registrators.FeatureKeys.COMP_POINTS)]
        public Money EarnedCP { get; }

        [CommonCategory]
        [DisplayText("Registration date")]
        [DisplayFormatString("G")]
        public DateTime RegistrationDate { get; }

        [CommonCategory]
        [DisplayText("Status")]
        public PlayerStatusInfo PlayerStatus { get; }

        /// <summary>
        /// Has no display attributes, so it is not a column itself; it is the source for Face,
        /// ShortId, PlayerLogin, NickName and Level.
        /// </summary>
        public BLPlayer Player { get; }

        /// <summary>
        /// Raw status id of the referred link, used for comparisons that the display text cannot
        /// support.
        /// </summary>
        public BLBaseGUID LinkStatus => ReferredStatus.StatusId;

        /// <summary>
        /// True only when the status is Moved and the transport carried movement info (see
        /// GetReferredStatusDetails).
        /// </summary>
        public bool IsMoved => ReferredStatus.IsMoved;

        public BLGUID ContextId { get; }

        public BLBaseGUID CampaignTypeId { get; }

        #endregion

        #region Methods

        private PlayerStatusInfo GetPlayerStatusIconString(BLPlayer player, bool trusted)
            => new PlayerStatusInfo(player.Status, player.ReactivateDate, trusted, Constants, ServerDictionaries);

        /// <summary>
        /// Dictionary indexer lookup by the campaign type id; an id that is not in the dictionary
        /// is handled by the dictionary, not here.
        /// </summary>
        private string GetCampaignTypeDetails(BLBaseGUID campaignType) =>
            ServerDictionaries.GetDictionary("DYID_AGENT_CAMPAIGN_PROGRAMM")[campaignType];

        private static LastRevenueDetails GetLastRevenue(TLastRevenueDetails tLastRevenueDetails)
        {
            // A null transport object gives a null LastRevenue, so the column shows no value
            // instead of a zeroed record.
            if (tLastRevenueDetails == null)
            {
                return null;
            }

            return new LastRevenueDetails(
                TLConverter.GetMoney(tLastRevenueDetails.depositAmount, false),
                TLConverter.GetBaseGUID(tLastRevenueDetails.depositId),
                TLConverter.GetDateTimeNullable(tLastRevenueDetails.lastRevenueDate));
        }

        private static ReferringInfo GetReferringInfo(TReferringInfo info)
            => new ReferringInfo(TLConverter.GetDateTimeNullable(info.date), info.promoCodeName, info.initiatorLogin);

        /// <summary>
        /// Chooses between the two ReferredStatusDetails constructors. For example, a Moved status
        /// with movementInfo gives IsMoved true and a referrer login plus date; a Moved status with
        /// null movementInfo gives IsMoved false and the status text only.
        /// </summary>
        private ReferredStatusDetails GetReferredStatusDetails(TReferringInfo tReferringInfo)
        {
            BLBaseGUID statusId = TLConverter.GetBaseGUID(tReferringInfo.linkStatus);
            TReferringMovementInfo movementInfo = tReferringInfo.movementInfo;
            // The status text comes from a dictionary keyed by the status id converted on the line
            // above.
            string status = ServerDictionaries.GetDictionary("DYID_REFERRED_STATUS")[statusId];

            // Both conditions are needed: a movement date is converted only when the status is
            // Moved and movement info exists.
            if (statusId.Equals(Constants.ReferredStatusType.Moved) && movementInfo != null)
            {
                return new ReferredStatusDetails(statusId, status, movementInfo.referrerLogin,
                    TLConverter.GetDateTime(movementInfo.date));
            }

            return new ReferredStatusDetails(statusId, status);
        }

        public override string GetCaption() => "Referred Player";

        /// <summary>
        /// The names must match property names exactly as strings, because renaming a property does
        /// not update this list. Player, LinkStatus, IsMoved, ContextId and CampaignTypeId are left
        /// out, so they are not ordered columns.
        /// </summary>
        public override string[] GetOrderProperties()
        {
            return new[] { "AgentLogin", "CampaignType", "ReferredStatus", "Face", "ShortId", "PlayerLogin", "NickName", "PlayerStatus", "UnpaidRevenue", "PaidRevenue", "LastRevenue", "Balance",
                "UnpaidRake", "TotalRake", "UnpaidDeposit", "TotalDeposit", "EarnedCP", "Level", "PlayerGroups", "RegistrationDate", "ReferringInfo" };
        }
        #endregion
    }
}
