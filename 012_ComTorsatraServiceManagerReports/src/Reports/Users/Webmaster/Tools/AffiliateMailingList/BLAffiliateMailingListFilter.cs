/*
 * A serializable filter that picks affiliates for a mass mailing by email mask, registration date
 * range, referred player and affiliate counts, revenue range and wallets. Each field is edited
 * through its attributed property. GetTransport converts the fields into a TWmMailingListFilter,
 * adds the letter template, and then lets InitFilter fill in the base fields.
 * GetLinkedMailingListType ties the filter to the mass webmaster email template type.
 */
using System;
using System.Runtime.Serialization;
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.CurrencyFilter;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Common.MailingList;
using Com.Torsatra.ServiceManager.Reports.Registrators;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Webmaster.Tools.AffiliateMailingList
{
    [ClassVersionAttribute("1.6")]
    [PagingAttribute]
    [Serializable]
    class BLAffiliateMailingListFilter : BLMailingBaseFilter
    {
        private string emailMask;
        private BLDateRange haveOpenedAccount;
        private BLLongRange refferedPlayers;
        private BLLongRange refferedWebmasters;
        private BLDecimalRange revenue;
        /// <summary>
        /// The attribute sets up this selector with WalletAttribute.External; its selected ids are
        /// sent as the wallets GUID array.
        /// </summary>
        [CurrencySelector(WalletAttribute.External, false)]
        private WalletGroupedMultiSelector wallets;

        #region Constructors

        protected BLAffiliateMailingListFilter(IServer server) : base(server) { }
        /// <summary>
        /// This deserialization constructor leaves all field restoration to the base class.
        /// </summary>
        protected BLAffiliateMailingListFilter(SerializationInfo si, StreamingContext ctx)
            : base(si, ctx) { }
        protected BLAffiliateMailingListFilter() { }

        #endregion

        public override object GetTransport()
        {
            // Each range and string goes through its own Prepare helper, and the transport members
            // keep their own spellings.
            var transport = new TWmMailingListFilter
                            {
                                haveOpennedAccount = haveOpenedAccount.PrepareDateRange(),
                                emalMask = emailMask.PrepareString(),
                                refferedPlayers = refferedPlayers.PrepareLongRange(),
                                refferedWebmasters = refferedWebmasters.PrepareLongRange(),
                                revenue = revenue.PrepareDecimalRange(),
							    wallets = wallets.GetSelectedIds().
																PrepareGUIDArray(),
                                letterTemplate = templateId.PrepareGuid()
                            };

            // InitFilter runs after the object initializer, so the base fields are added to this
            // same transport object.
            InitFilter(transport);
            return transport;
        }

        #region Description

        /// <summary>
        /// Revenue
        /// </summary>
        [FilterCategoryAttribute]
        [DisplayTextAttribute("Revenue")]
        [EditMaskStringAttribute(EditMaskKeys.MONEY_BASE)]
        public BLDecimalRange Revenue
        {
            get { return revenue; }
            set { revenue = value; }
        }

        /// <summary>
        /// Referred affiliates number
        /// </summary>
        [FilterCategoryAttribute]
        [DisplayTextAttribute("Referred affiliates")]
        [EditMaskStringAttribute(EditMaskKeys.LONG_NUMBER)]
        public BLLongRange RefferedWebmasters
        {
            get { return refferedWebmasters; }
            set { refferedWebmasters = value; }
        }

        /// <summary>
        /// Referred players number
        /// </summary>
        [FilterCategoryAttribute]
        [DisplayTextAttribute("Referred players")]
        [EditMaskStringAttribute(EditMaskKeys.LONG_NUMBER)]
        public BLLongRange RefferedPlayers
        {
            get { return refferedPlayers; }
            set { refferedPlayers = value; }
        }

        /// <summary>
        /// Have opened account
        /// </summary>
        [FilterCategoryAttribute]
        [DisplayTextAttribute("Registration date")]
        public BLDateRange HaveOpenedAccount
        {
            get { return haveOpenedAccount; }
            set { haveOpenedAccount = value; }
        }

        /// <summary>
        /// Email mask
        /// </summary>
        [FilterCategoryAttribute]
        [DisplayTextAttribute("Email")]
        [EditMaskStringAttribute(EditMaskKeys.NONE)]
        public string EmailMask
        {
            get { return emailMask; }
            set { emailMask = value; }
        }

        /// <summary>
        /// The property is tagged with the MULTIPLE_GENERAL_WALLETS feature key.
        /// </summary>
        [DisplayTextAttribute("Revenue currency")]
        [FilterCategoryAttribute]
        [Feature(FeatureKeys.MULTIPLE_GENERAL_WALLETS)]
        public WalletGroupedMultiSelector Wallets
        {
            get { return wallets; }
            set { wallets = value; }
        }

        #endregion

        public override BLBaseGUID GetLinkedMailingListType()
        {
            // The template type is read from the session constants cached for this filter's
            // server.
            return SessionDataCache.Instance[Server].Constants.EmailTemplateTypes.MassWebmaster;
        }

        public override string[] GetOrderProperties()
        {
            // These strings must match the property names exactly, including the "Reffered"
            // spelling. All six filter properties are listed.
            return new[]
					{
                        "EmailMask",
                        "Wallets",
                        "Revenue",
                        "RefferedPlayers",
                        "RefferedWebmasters",
                        "HaveOpenedAccount"
					};
        }
    }
}
