/*
 * Serializable filter for listing payment means, covering type, number, user login or short ID,
 * payment history, last deposit date and status. GetTransport creates a TPaymentMeansListFilter
 * and passes it to InitFilter. InitFilter copies each criterion into the transport object, maps
 * the "Has payments" choices to four booleans, and then lets the base class add its own fields.
 * The selectors are bound to server dictionaries and query filters through attributes on the
 * private fields. The public properties only read and write those fields.
 */
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Common.UploadFilter;
using Com.Torsatra.ServiceManager.Reports.Registrators;
using Com.Torsatra.ServiceManager.ReportsBase.Selectors;
using Com.Torsatra.ServiceManager.TransportLayer;
using System.Linq;
using System.Runtime.Serialization;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.History.Cashouts.ViewPaymentMean
{
    [ClassVersion("1.1")]
    [System.Serializable]
    internal class BLPaymentMeansFilter : BLReportBaseFilter
    {
        /// <summary>
        /// Options for this selector come from the named dictionary. InitFilter compares the chosen
        /// IDs with the server's HasPaymentMeanStates constants.
        /// </summary>
        [DictionarySelector("SYNTH_HAS_PAYMENT_MEAN_STATES")]
        private ListSelector hasPayments;

        [DictionarySelector("DYID_SUPPORTED_PAYMENT_MEANS_TYPE")]
        private ListSelector paymentMeansType;

        [DictionarySelector("SYNTH_PAYMENT_MEAN_STATUSES")]
        private ListSelector paymentMeansStatus;

        /// <summary>
        /// Login and short ID use upload filter data, so the values can be entered directly or
        /// given as an uploaded list.
        /// </summary>
        [QueryFilterSelector(QueryFilterTypeKey.PlayerLogin)]
        private UploadFilterData<string> userLogin;

        [QueryFilterSelector(QueryFilterTypeKey.PlayerShortId)]
        private UploadFilterData<int?> userShortId;

        protected BLPaymentMeansFilter()
        {
        }

        protected BLPaymentMeansFilter(IServer server)
            : base(server)
        {
        }

        /// <summary>
        /// The serialization constructor is private here, unlike the protected ones above. Unlike
        /// those, it cannot be chained to by a subclass.
        /// </summary>
        private BLPaymentMeansFilter(SerializationInfo si, StreamingContext ctx)
            : base(si, ctx)
        {
        }

        [FilterCategory]
        [DisplayText("Type")]
        public ListSelector PaymentMeansType
        {
            get { return paymentMeansType; }
            set { paymentMeansType = value; }
        }

        [FilterCategory]
        [DisplayText("PM number")]
        [EditMaskString(EditMaskKeys.NotEmpty)]
        [AdminPermission(new[] { "Show whole payment means number (instead of 4 last symbols)" })]
        public string PaymentMeansNumber { get; set; }

        [FilterCategory]
        [DisplayText("User login")]
        [EditMaskString(EditMaskKeys.NotEmptyTrim)]
        [UploadFilterDataText("logins")]
        public UploadFilterData<string> UserLogin
        {
            get { return userLogin; }
            set { userLogin = value; }
        }

        [FilterCategory]
        [DisplayText("Short ID")]
        [Feature(FeatureKeys.SHORT_ID)]
        [EditMaskString(EditMaskKeys.Digits)]
        [UploadFilterDataText("short IDs")]
        public UploadFilterData<int?> UserShortId
        {
            get { return userShortId; }
            set { userShortId = value; }
        }

        [FilterCategory]
        [DisplayText("Has payments")]
        public ListSelector HasPayments
        {
            get { return hasPayments; }
            set { hasPayments = value; }
        }

        [FilterCategory]
        [DisplayText("Last deposit")]
        public BLDateRange LastDeposit { get; set; }

        [FilterCategory]
        [DisplayText("Status")]
        public ListSelector PaymentMeansStatus
        {
            get { return paymentMeansStatus; }
            set { paymentMeansStatus = value; }
        }

        public override object GetTransport()
        {
            var filter = new TPaymentMeansListFilter();
            return InitFilter(filter);
        }

        /// <summary>
        /// The cast means this method only accepts a TPaymentMeansListFilter. Any other TBaseFilter
        /// throws InvalidCastException.
        /// </summary>
        protected override TBaseFilter InitFilter(TBaseFilter baseFilter)
        {
            var paymentMeansListFilter = (TPaymentMeansListFilter)baseFilter;
            paymentMeansListFilter.pmNumber = TLConverter.PrepareString(PaymentMeansNumber);
            paymentMeansListFilter.type = TLConverter.PrepareGUIDArray(paymentMeansType);
            // hasTime: false prepares the last-deposit range without a time part.
            paymentMeansListFilter.lastDeposit = TLConverter.PrepareDateRange(LastDeposit, hasTime: false);
            paymentMeansListFilter.status = TLConverter.PrepareGUIDArray(PaymentMeansStatus);

            // A fresh transport object is created for each upload filter before
            // SetUploadFilterData fills it, so no values carry over between calls.
            paymentMeansListFilter.userLogin = new TPlayerLogin();
            SetUploadFilterData(UserLogin, paymentMeansListFilter.userLogin);

            paymentMeansListFilter.userShortId = new TPlayerShortId();
            SetUploadFilterData(UserShortId, paymentMeansListFilter.userShortId);

            var constants = SessionDataCache.Instance[Server].Constants;
            // Cast<BLBaseGUID> requires every selected ID to be a BLBaseGUID, otherwise
            // enumeration throws.
            var hasPaymentMeansStates = HasPayments.GetSelectedIds().Cast<BLBaseGUID>().ToList();

            // With nothing selected, all four flags keep their default values and history does not
            // narrow the request.
            if (hasPaymentMeansStates.Any())
            {
                // Each state sets its own flag, so choices combine. For example, selecting
                // HasDeposits and NoWithdrawals sets hasDeposits and noWithdrawals to true.
                if (hasPaymentMeansStates.Contains(constants.HasPaymentMeanStates.HasDeposits))
                {
                    paymentMeansListFilter.hasDeposits = true;
                }

                if (hasPaymentMeansStates.Contains(constants.HasPaymentMeanStates.NoDeposits))
                {
                    paymentMeansListFilter.noDeposits = true;
                }

                if (hasPaymentMeansStates.Contains(constants.HasPaymentMeanStates.HasWithdrawals))
                {
                    paymentMeansListFilter.hasWithdrawals = true;
                }

                if (hasPaymentMeansStates.Contains(constants.HasPaymentMeanStates.NoWithdrawals))
                {
                    paymentMeansListFilter.noWithdrawals = true;
                }
            }

            // The base class fills its fields last, after this filter's own criteria are set on
            // the same object.
            return base.InitFilter(baseFilter);
        }

        /// <summary>
        /// The names must match the property names above exactly. Renaming a property without
        /// updating its entry here breaks the match.
        /// </summary>
        public override string[] GetOrderProperties()
        {
            return new[]
            {
                "PaymentMeansType",
                "PaymentMeansNumber",
                "UserLogin",
                "UserShortId",
                "HasPayments",
                "LastDeposit",
                "PaymentMeansStatus"
            };
        }
    }
}
