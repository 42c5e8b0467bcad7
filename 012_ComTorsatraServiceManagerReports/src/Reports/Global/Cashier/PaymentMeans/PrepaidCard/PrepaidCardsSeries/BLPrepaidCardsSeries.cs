/*
 * Holds one row of the prepaid card series report, built from a TPrepaidCardsSeries transport
 * object. The transport constructor copies the card counts and series name as they are. It
 * converts the creation date and the agent through the converter helpers, and it wraps the price
 * in CurrencyMoney. Every property is read-only and tagged with attributes that give its caption,
 * its summing and its link button. GetOrderProperties sets the column order, which subclasses can
 * override.
 */
using System;
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Common;
using Com.Torsatra.ServiceManager.ReportsBase.Selectors;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.PaymentMeans.PrepaidCard.PrepaidCardsSeries
{
    // ReSharper disable InheritdocConsiderUsage
    [Serializable]
    [ClassVersion("1.2")]
    internal class BLPrepaidCardsSeries : BLReportBase
    {
        private readonly int activeCards;
        /// <summary>
        /// The agent is kept as a full user object but is shown only as a login, through
        /// AgentLogin.
        /// </summary>
        private readonly BLUser agent;
        private readonly int cancelledCards;
        private readonly string cardSeries;
        private readonly int cardsInSeries;
        private readonly DateTime creationDate;
        private readonly int inactiveCards;
        private readonly CurrencyMoney nominalPrice;
        private readonly int utilizedCards;

        /// <summary>
        /// Reads every field once here. None of the fields can change afterwards because they are
        /// all readonly.
        /// </summary>
        protected BLPrepaidCardsSeries(TPrepaidCardsSeries transport, IServer server) : base(server)
        {
            this.activeCards = transport.activeCards;
            this.agent = TLConverter.GetUser(transport.agent, server);
            this.cancelledCards = transport.cancelledCards;
            this.cardSeries = transport.cardSeries;
            this.cardsInSeries = transport.cardsInSeries;
            this.creationDate = TLConverterBase.GetDateTime(transport.creationDate);
            this.inactiveCards = transport.inactiveCards;
            this.nominalPrice = new CurrencyMoney(transport.nominalPrice);
            this.utilizedCards = transport.utilizedCards;
        }

        /// <summary>
        /// Leaves all counts at zero, the dates at default, and the strings, price and agent at
        /// null.
        /// </summary>
        protected BLPrepaidCardsSeries()
        {
        }

        #region View
        /// <summary>
        /// The count properties that carry Sum also carry a link-button key, which ties each total
        /// column to its own link.
        /// </summary>
        [CommonCategory]
        [DisplayText("Active cards")]
        [Summary(SummaryType.Sum)]
        [ShowLinkButton("ACTIVE_CARDS_LINK")]
        public int ActiveCards
        {
            get { return this.activeCards; }
        }

        [CommonCategory]
        [DisplayText("Expired/Cancelled cards")]
        [Summary(SummaryType.Sum)]
        [ShowLinkButton("CANCELED_CARDS_LINK")]
        public int CancelledCards
        {
            get { return this.cancelledCards; }
        }

        [CommonCategory]
        [DisplayText("Card series")]
        public string CardSeries
        {
            get { return this.cardSeries; }
        }

        [CommonCategory]
        [DisplayText("Cards in series")]
        [Summary(SummaryType.Sum)]
        [ShowLinkButton("CARDS_IN_SERIES_LINK")]
        public int CardsInSeries
        {
            get { return this.cardsInSeries; }
        }

        /// <summary>
        /// "G" is the general date/time pattern: a short date followed by a long time.
        /// </summary>
        [CommonCategory]
        [DisplayText("Creation date")]
        [DisplayFormatString("G")]
        public DateTime CreationDate
        {
            get { return this.creationDate; }
        }

        [CommonCategory]
        [DisplayText("Inactive cards")]
        [Summary(SummaryType.Sum)]
        [ShowLinkButton("INACTIVE_CARDS_LINK")]
        public int InactiveCards
        {
            get { return this.inactiveCards; }
        }

        [CommonCategory]
        [DisplayText("Nominal price")]
        public CurrencyMoney NominalPrice
        {
            get { return this.nominalPrice; }
        }

        [CommonCategory]
        [DisplayText("Utilized cards")]
        [Summary(SummaryType.Sum)]
        [ShowLinkButton("UTILIZED_CARDS_IN_SERIES_LINK")]
        public int UtilizedCards
        {
            get { return this.utilizedCards; }
        }

        [CommonCategory]
        [DisplayText("Agent")]
        public string AgentLogin
        {
            // Derived on each read from the stored agent rather than cached.
            get { return UserHelper.GetLogin(this.agent); }
        }
        #endregion


        public override string GetCaption()
        {
            return "Prepaid Cards Series";
        }
        /// <summary>
        /// Leaves out AgentLogin, so the agent column is not part of this order.
        /// BLPrepaidCardsSeriesForAgent adds it in front.
        /// </summary>
        public override string[] GetOrderProperties()
        {
            return new[]
                   {
                       "CreationDate",
                       "CardSeries",
                       "NominalPrice",
                       "CardsInSeries",
                       "InactiveCards",
                       "ActiveCards",
                       "UtilizedCards",
                       "CancelledCards"
                   };
        }
    }
}
