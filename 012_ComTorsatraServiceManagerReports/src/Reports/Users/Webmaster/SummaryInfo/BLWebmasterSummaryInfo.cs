/*
 * Holds one row of the affiliate summary report, built from a TWebmasterSummaryInfo transport
 * record. The protected constructor resolves the affiliate and its referrer through the server,
 * wraps the status in a selector, copies the counters and converts the money and date values. The
 * attributes on each property set its display text, category, format and whether a column is
 * summed. The lock, unlock, alias and password actions cast selected rows to this type and read
 * Status, Webmaster and FullName from it.
 */
using System;
using System.Linq;
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Common.ExplorerLink;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Common;
using Com.Torsatra.ServiceManager.TransportLayer;
using Com.Torsatra.ServiceManager.ReportsBase.Selectors;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Webmaster.SummaryInfo
{
    /// <summary>
    /// Webmaster summary info page
    /// </summary>
    [ClassVersionAttribute("1.21")]
    internal class BLWebmasterSummaryInfo : BLReportBase
    {
	    // Webmaster referrer
	    private readonly BLWebmaster referrer;

        #region Constructors

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="info">Webmaster summary info</param>
        /// <param name="server">Server to work with.</param>
        protected BLWebmasterSummaryInfo(TWebmasterSummaryInfo info, 
            IServer server) : base(info, server)
        {
            // Alias, FullName, Account and GetCaption all read this value without a null check, so
            // they depend on it being set here.
            Webmaster = info.webmaster.GetWebmaster(server);
            // The referrer is resolved in the same way; ReferrerWebmasters checks it for null, so
            // an affiliate with no referrer gets a null link instead of one.
            referrer = info.referrer.GetWebmaster(server);
            // The raw status becomes a selector over the "DYID_WMASTER_STATUS" types. The lock and
            // unlock actions compare its Selected value with the cached Active and Locked
            // constants.
            Status = TLConverter.GetTypesSelector("DYID_WMASTER_STATUS", server, info.status);

            // The counters are copied unchanged, and the four below Hits carry SummaryType.Sum so
            // the report can total them.
            Hits = info.hits;
            Depositors = info.depositors;
            ReferredWebmasters = info.referredWebmasters;
            ReferredPlayers = info.referredPlayers;
            IncomeFromWebmasters = info.incomeFromWebmasters.GetMoney();
            IncomeFromPlayers = info.incomeFromPlayers.GetMoney();
            // The sign is flipped, so a transport value of 25 is shown as -25. Canceled payments
            // below are not negated.
            Chargebacks = -info.chargebacks.GetMoney();
            Adjustments = info.adjustments.GetMoney();
            Total = info.total.GetMoney();
            // The date is shown with the "G" format set on RegDate.
            RegDate = info.regDate.GetDateTime();
            CanceledPayments = info.cancels.GetMoney();
        }

        /// <summary>
        /// This constructor leaves every get-only property at its default, including a null
        /// Webmaster.
        /// </summary>
        protected BLWebmasterSummaryInfo()
        {
        }
        #endregion

        #region Description

        /// <summary> 
        /// Account registration date.
        /// </summary>
        [DescriptionTextAttribute("Affiliate registration date")]
        [CommonCategoryAttribute]
        [DisplayTextAttribute("Registration date")]
        [DisplayFormatStringAttribute("G")]
        public DateTime RegDate { get; }

        /// <summary>
        /// Instance of object for navigation
        /// </summary>
        [CommonCategoryAttribute]
        [DisplayTextAttribute("Affiliate")]
        [ShowLinkButtonAttribute]
        public AffiliateExplorerLink Account
        {
            // A new link object is built on each read, so it always wraps the current Webmaster.
            get
            {
                return new AffiliateExplorerLink(Webmaster);
            }
        }

        /// <summary>
        /// Alias.
        /// </summary>
        [DescriptionTextAttribute("Affiliate alias")]
        [CommonCategoryAttribute]
        [DisplayTextAttribute("Alias")]
        public string Alias
        {
            get
            {
                // The alias is read from the Webmaster object at call time and is not copied in
                // the constructor.
                return Webmaster.Alias;
            }
        }

        /// <summary>
        /// Full Name.
        /// </summary>
        [DescriptionTextAttribute("Affiliate full name")]
        [CommonCategoryAttribute]
        [DisplayTextAttribute("Full name")]
        public string FullName
        {
            get
            {
                return Webmaster.FullName;
            }
        }

        /// <summary>
        /// Account status.
        /// </summary>
        [DescriptionTextAttribute("Affiliate status")]
        [CommonCategoryAttribute]
        [DisplayTextAttribute("Status")]
        public TypesSelector Status { get; }

        /// <summary>
        /// Total unique hits.
        /// </summary>
        [DescriptionTextAttribute("Affiliate hits")]
        [CommonCategoryAttribute]
        [DisplayTextAttribute("Unique hits")]
        [SummaryAttribute(SummaryType.Sum)]
        public long Hits { get; }

        /// <summary>
        /// Total referral depositors number.
        /// </summary>
        [DescriptionTextAttribute("Number of referred players who made deposits")]
        [CommonCategoryAttribute]
        [DisplayTextAttribute("Depositors")]
        [SummaryAttribute(SummaryType.Sum)]
        public long Depositors { get; }

        /// <summary>
        /// New affiliates number.
        /// </summary>
        [DescriptionTextAttribute("Referred affiliates number")]
        [CommonCategoryAttribute]
        [DisplayTextAttribute("Referred \naffiliates")]
        [SummaryAttribute(SummaryType.Sum)]
        public long ReferredWebmasters { get; }

        /// <summary>
        /// New players number.
        /// </summary>
        [DescriptionTextAttribute("Referred players number")]
        [CommonCategoryAttribute]
        [DisplayTextAttribute("Referred \nplayers")]
        [SummaryAttribute(SummaryType.Sum)]
        public long ReferredPlayers { get; }

        /// <summary>
        /// Revenue amount from affiliates.
        /// </summary>
        [DescriptionTextAttribute("Revenue amount from affiliates")]
        [CommonCategoryAttribute]
        [DisplayTextAttribute("Revenue from \naffiliates")]
        [EditMaskStringAttribute(EditMaskKeys.MONEY_BASE)]
        public Money IncomeFromWebmasters { get; }

        /// <summary>
        /// Revenue amount from players.
        /// </summary>
        [DescriptionTextAttribute("Revenue amount from players")]
        [CommonCategoryAttribute]
        [DisplayTextAttribute("Revenue from \nplayers")]
        [EditMaskStringAttribute(EditMaskKeys.MONEY_BASE)]
        public Money IncomeFromPlayers { get; }

        /// <summary>
        /// Including chargebacks.
        /// </summary>
        [CommonCategoryAttribute]
        [DisplayTextAttribute("Including chargebacks")]
        [EditMaskStringAttribute(EditMaskKeys.MONEY_BASE)]
        public Money Chargebacks { get; }

        /// <summary>
        /// Canceled payments.
        /// </summary>
        [CommonCategoryAttribute]
        [DisplayTextAttribute("Canceled payments")]
        [EditMaskStringAttribute(EditMaskKeys.MONEY_BASE)]
        public Money CanceledPayments { get; }

        /// <summary>
        /// Final amount from affiliate.
        /// </summary>
        [CommonCategoryAttribute]
        [DisplayTextAttribute("Net revenue")]
        [EditMaskStringAttribute(EditMaskKeys.MONEY_BASE)]
        public Money Total { get; }

        /// <summary>
        /// Revenue adjustments.
        /// </summary>
        [CommonCategoryAttribute]
        [DisplayTextAttribute("Revenue adjustments")]
        [EditMaskStringAttribute(EditMaskKeys.MONEY_BASE)]
        public Money Adjustments { get; }

        /// <summary>
        /// Referrer webmaster.
        /// </summary>
        [CommonCategoryAttribute]
        [DisplayTextAttribute("Referred by affiliate")]
        [ShowLinkButtonAttribute]
        public AffiliateExplorerLink ReferrerWebmasters
        {
            // It returns null when there is no referrer, and otherwise wraps the referrer in a new
            // link on each read.
            get { return referrer == null ? null : new AffiliateExplorerLink(referrer); }
        }

        /// <summary>
        /// The actions in this namespace use this value to reach the account, alias and
        /// IdentifyName of the selected affiliate.
        /// </summary>
        public BLWebmaster Webmaster { get; }

        #endregion
        public override string GetCaption()
        {
            // The caption is the one produced by the wrapped webmaster.
            return Webmaster.GetCaption();
        }

        /// <summary>
        /// Default explorer. 
        /// </summary>
        public override string DefaultExplorer
        {
            get
            {
                // This string matches the name of the Account property, the link column.
                return "Account";
            }
        }

        /// <summary>
        /// Each entry is the name of a property on this class. Between them they cover all sixteen
        /// display properties, and Webmaster is left out. Adjustments comes before Total here,
        /// which differs from the declaration order.
        /// </summary>
        public override string[] GetOrderProperties()
        {
            return new[]
            {
                "Account", "Alias", "FullName", "Status", "Hits", "Depositors", "ReferredWebmasters",
                "ReferredPlayers", "IncomeFromWebmasters", "IncomeFromPlayers", "Chargebacks",
                "CanceledPayments", "Adjustments", "Total", "RegDate", "ReferrerWebmasters",
            };
        }
    }
}
