/*
 * Defines the search criteria for the withdrawals export report and turns them into a
 * TWithdrawalFilter transport object. The user-editable properties hold a login, a payment means
 * number and an internal ID, while the creation date range lives in the inherited report period.
 * GetTransport creates a fresh TWithdrawalFilter and runs InitFilter on it. InitFilter copies each
 * criterion through TLConverter and then hands the filter to the base class for its own fields.
 */
using System;
using System.Runtime.Serialization;
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.Filters;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.History.ExportWithdrawals
{
    [Serializable]
    [Paging]
    [ClassVersion("1.0")]
    internal class BLExportWithdrawalsFilter : BLBaseRepPeriodFilter<BLDateTimeRange>
    {
        #region PaymentMeansNumber

        private string paymentMeansNumber;

        [FilterCategory]
        [DisplayText("Payment means")]
        [EditMaskString(EditMaskKeys.BBTag)]
        public string PaymentMeansNumber
        {
            get => this.paymentMeansNumber;

            set => this.paymentMeansNumber = value;
        }

        #endregion

        #region InternalId

        [FilterCategory]
        [EditMaskString(EditMaskKeys.Int)]
        [DisplayText("Internal ID")]
        public string InternalId
        {
            // Stored as a BLBaseGUID and exposed as a string: the getter formats it with
            // BLHelper.GuidToShortString and the setter parses the edited text back with
            // BLHelper.StringToGuid.
            get => BLHelper.GuidToShortString(this.internalId);

            set => this.internalId = BLHelper.StringToGuid(value);
        }
        private BLBaseGUID internalId;

        #endregion

        #region UserLogin

        private string userLogin;

        [FilterCategory]
        [DisplayText("User")]
        [EditMaskString(EditMaskKeys.Login)]
        public string UserLogin
        {
            get => this.userLogin;

            set => this.userLogin = value;
        }

        #endregion

        #region Common creation date

        [FilterCategory]
        [DisplayText("Creation date")]
        public BLDateTimeRange CreationDate
        {
            // Aliases the inherited ReportPeriodRange, so this property and the base period share
            // one value instead of keeping a separate field.
            get => this.ReportPeriodRange;

            set => this.ReportPeriodRange = value;
        }
        #endregion

        #region Init Filter

        /// <inheritdoc/>
        protected override TBaseFilter InitFilter(TBaseFilter baseFilter)
        {
            // The cast throws InvalidCastException for any other filter type; GetTransport always
            // passes a TWithdrawalFilter.
            var filter = (TWithdrawalFilter)baseFilter;

            filter.reportPeriod = TLConverter.PrepareDateRange(this.CreationDate);

            filter.userLogin = TLConverter.PrepareString(this.userLogin);
            filter.internalId = TLConverter.PrepareGuid(this.internalId);
            filter.paymentMeansNumber = TLConverter.PrepareString(this.paymentMeansNumber);

            // Base initialization runs last, once the withdrawal-specific fields are filled in.
            return base.InitFilter(filter);
        }

        /// <inheritdoc/>
        public override object GetTransport()
        {
            var filter = new TWithdrawalFilter();
            // The return value of InitFilter is ignored; the filter object was populated in place
            // and is returned directly.
            this.InitFilter(filter);

            return filter;
        }

        #endregion

        protected BLExportWithdrawalsFilter() { }

        protected BLExportWithdrawalsFilter(IServer server) : base(server) { }
        
        protected BLExportWithdrawalsFilter(SerializationInfo si, StreamingContext ctx) : base(si, ctx) { }

        /// <inheritdoc/>
        protected override BLDateTimeRange CreateRange()
        {
            return BLDateTimeRange.CreateDefaultRange();
        }

        /// <inheritdoc />
        public override String[] GetOrderProperties()
        {
            // These are property names given as strings, in display order, so renaming one of
            // those properties means changing it here too.
            return new[] { "CreationDate", "InternalId", "UserLogin", "PaymentMeansNumber" };
        }
    }
}
