/*
 * Turns one affiliate mailing list record from the server into a row the user can select. The
 * constructor converts the date and revenue, wraps the affiliate in a BLWebmaster, and copies the
 * selection flag into the inherited Selection property. The properties expose the affiliate's
 * email, full name, a link to the affiliate explorer, revenue, registration date and referral
 * counts. GetOrderProperties puts the selection column first.
 */
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Common.ExplorerLink;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Common;
using Com.Torsatra.ServiceManager.TransportLayer;
using System;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Webmaster.Tools.AffiliateMailingList
{
    #region Version1

    [Serializable]
    [ClassVersion("1.4")]
    class BLWmMailingListRecord : BLSelectableBase
    {

        private readonly long refferedPlayers;
        private readonly long refferedWebmasters;
        private readonly DateTime registrationDate;
        private readonly Money revenue;
        private readonly BLWebmaster webmaster;
        private readonly string webmasterEmail;

        /// <summary>
        /// Selection is set from the record, so a row arrives already ticked or unticked as the
        /// server sent it.
        /// </summary>
        public BLWmMailingListRecord(TWmMailingListRecord record, BizLogic.IServer server)
            : base(record, server)
        {
            refferedPlayers = record.refferedPlayers;
            refferedWebmasters = record.refferedWebmasters;
            registrationDate = TLConverterBase.GetDateTime(record.registrationDate);
            revenue = TLConverter.GetMoney(record.revenue, false);
            webmaster = new BLWebmaster(record.webmaster, server);
            webmasterEmail = record.webmasterEmail;
            Selection = record.selection;
        }

        protected BLWmMailingListRecord()
        {
        }

        [CommonCategory]
        [DisplayText("Email")]
        public string WebmasterEmail
        {
            get { return webmasterEmail; }
        }

        /// <summary>
        /// Despite its name, this property returns the affiliate's FullName and is shown under
        /// "Full name".
        /// </summary>
        [CommonCategory]
        [DisplayText("Full name")]
        public string WebmasterLogin
        {
            get { return webmaster.FullName; }
        }

        /// <summary>
        /// A new link object wrapping the same webmaster is created on every read; the attribute
        /// shows a button for following it.
        /// </summary>
        [CommonCategory]
        [DisplayText("Affiliate")]
        [ShowLinkButton]
        public AffiliateExplorerLink WebmasterAccount
        {
            get { return new AffiliateExplorerLink(webmaster); }
        }

        [CommonCategory]
        [DisplayText("Revenue")]
        [EditMaskString(EditMaskKeys.money)]
        public Money Revenue
        {
            get { return revenue; }
        }

        [CommonCategory]
        [DisplayText("Registration date")]
        public DateTime RegistrationDate
        {
            get { return registrationDate; }
        }

        [CommonCategory]
        [DisplayText("Referred affiliates")]
        public long RefferedWebmasters
        {
            get { return refferedWebmasters; }
        }

        [CommonCategory]
        [DisplayText("Referred players")]
        public long RefferedPlayers
        {
            get { return refferedPlayers; }
        }

        public override string GetCaption()
        {
            return "Affiliate Mailing Record";
        }

        /// <summary>
        /// "Selection" names the inherited selection property, not one declared in this class, and
        /// it heads the column order.
        /// </summary>
        public override string[] GetOrderProperties()
        {
            return new[]
                   {
                       "Selection", "WebmasterAccount", "WebmasterEmail", "RegistrationDate", "WebmasterLogin", "Revenue",
                       "RefferedPlayers", "RefferedWebmasters"
                   };
        }
    }

    #endregion
}
