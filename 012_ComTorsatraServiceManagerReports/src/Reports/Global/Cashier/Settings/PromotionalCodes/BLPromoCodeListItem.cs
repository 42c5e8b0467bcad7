/*
 * Wraps one promotional-code transport record as a report row, converting its fields once in the
 * constructor into read-only display properties. Dates go through the transport date converter,
 * memo texts become text sources or have their line ends replaced, and user references are
 * resolved against the server. Referrer and creator may be absent, so the link properties are
 * built to cope with a null user. The overrides at the end give the grid its caption, its default
 * explorer column and the column order.
 */
using System;
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Common.ExplorerLink;
using Com.Torsatra.ServiceManager.Reports.Registrators;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Common;
using Com.Torsatra.ServiceManager.ReportsBase.Selectors;
using Com.Torsatra.ServiceManager.TransportLayer;
using Com.Torsatra.ServiceManager.Utils;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.Settings.PromotionalCodes {
    [ClassVersion("1.10")]
    class BLPromoCodeListItem : BLReportBase {
        protected BLPromoCodeListItem(TPromoCodeListItem transport, IServer server)
            : base(transport, server) {
            // StatusChangeDate below is read from the transport's edited field, not from a
            // separate status-change field.
            CreationDate = TLConverterBase.GetDateTime(transport.creationDate);
            long usageNumber = transport.usageNumber;
            // The second argument is true only for a positive count: 3 usages gives true, 0 gives
            // false.
            UsageNumber = new NumericLinkValue(usageNumber, usageNumber > 0);
            LimitsMemo = new BLTextSources(transport.limitsMemo, server);
            Name = transport.name;
            RewardMemo = new BLTextSources(transport.rewardMemo, server);
            // The status is looked up in the server's promo-code status dictionary, so
            // Status.Selected holds the status GUID that the deactivate action later compares.
            Status = TLConverter.GetTypesSelector("DYID_TRANSACTION_PROMOCODE_STATUS",
                server,
                transport.status);
            StatusChangeDate = TLConverterBase.GetDateTime(transport.edited);
            UsageTypeMemo = StringUtils.ReplaceEndsOfLines(transport.usageTypeMemo);
            // A null referrer is allowed here; GetLogin and the link choice below both take that
            // case.
            BLUser referrer = TLConverter.GetUser(transport.referrer, server);
            AgentLogin = UserHelper.GetLogin(referrer);
            AffiliateLogin = UserHelper.GetLogin(referrer);
            string referrerMemo = StringUtils.ReplaceEndsOfLines(transport.referrerMemo);
            // With a resolved referrer the link points at that user and shows the memo text;
            // without one it carries the memo text only.
            ReferrerMemo = referrer != null
                ? new UserExplorerLink(referrer, referrerMemo)
                : new UserExplorerLink(referrerMemo);

            BLUser creator = TLConverter.GetUser(transport.creator, server);
            // CreatorLogin keeps its default null when the creator can't be resolved.
            if (creator != null) {
                CreatorLogin = new UserExplorerLink(creator, true);
            }

            UseViaAlias = transport.useViaAlias;
        }

        /// <summary>
        /// Leaves every property at its default value; all data comes from the other constructor.
        /// </summary>
        protected BLPromoCodeListItem() {
        }

        #region Properties

        [CommonCategory]
        [DisplayText("Creation date")]
        public DateTime CreationDate { get; }

        [CommonCategory]
        [DisplayText("Creator")]
        [ShowLinkButton]
        public UserExplorerLink CreatorLogin { get; }

        [CommonCategory]
        [DisplayText("Agent")]
        public string AgentLogin { get; }

        [CommonCategory]
        [DisplayText("Affiliate")]
        public string AffiliateLogin { get; }

        [CommonCategory]
        [DisplayText("Limits")]
        public BLTextSources LimitsMemo { get; }

        [CommonCategory]
        [DisplayText("Promotional code")]
        public string Name { get; }

        [CommonCategory]
        [DisplayText("Referring")]
        [ShowLinkButton]
        [MemoString]
        [Feature(FeatureOperator.Or, FeatureKeys.P2P_REFERRING, FeatureKeys.AGENTS, FeatureKeys.AFFILIATE)]
        public UserExplorerLink ReferrerMemo { get; }

        [CommonCategory]
        [DisplayText("Bonus")]
        public BLTextSources RewardMemo { get; }

        [CommonCategory]
        [DisplayText("Status")]
        public TypesSelector Status { get; }

        [CommonCategory]
        [DisplayText("Edited")]
        public DateTime StatusChangeDate { get; }

        [CommonCategory]
        [DisplayText("Successful usages")]
        [ShowLinkButton("USAGE_NUMBER_LINK")]
        [Summary(SummaryType.Sum)]
        public NumericLinkValue UsageNumber { get; }

        [CommonCategory]
        [DisplayText("Usage method")]
        [MemoString]
        public string UsageTypeMemo { get; }

        public bool UseViaAlias { get; }

        #endregion Properties

        #region Methods

        public override string GetCaption() {
            return "Promotional Codes";
        }

        /// <summary>
        /// Names the creator column as the one opened by default when a row is explored.
        /// </summary>
        public override string DefaultExplorer {
            get { return nameof(CreatorLogin); }
        }

        /// <summary>
        /// Fixes the column order for ten properties; AgentLogin, AffiliateLogin and UseViaAlias
        /// are not listed.
        /// </summary>
        public override string[] GetOrderProperties()
        {
            return new[]
            {
                nameof(CreatorLogin),
                nameof(CreationDate),
                nameof(Name),
                nameof(Status),
                nameof(RewardMemo),
                nameof(ReferrerMemo),
                nameof(UsageTypeMemo),
                nameof(LimitsMemo),
                nameof(UsageNumber),
                nameof(StatusChangeDate),
            };
        }

        #endregion Methods
    }
}
