/*
 * Holds the criteria for the game bank adjustment report and turns them into a
 * TGamePotAdjustmentFilter. Admin logins come as upload filter data, owner types from a
 * dictionary-backed list selector and face names from a FaceFilter. The filter also takes an owner
 * name and a date period kept in this class's own field. GetTransport builds the transport in one
 * initializer, fills the admin logins into it, and then lets the inherited wallet filter add its
 * part through InitFilter.
 */
using System;
using System.Runtime.Serialization;
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Common.UploadFilter;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.Filters;
using Com.Torsatra.ServiceManager.ReportsBase.Selectors;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.History.GameBankAdjustments
{
    [Serializable]
    [Paging]
    [ClassVersion("1.7")]
    internal class BLGameBankAdjustmentsFilter : BLMultiCashTokensWalletFilter
    {
        #region AdminName

        [QueryFilterSelector(QueryFilterTypeKey.GamerLogin)]
        private UploadFilterData<string> adminName;

        [FilterCategory]
        [DisplayText("Admin")]
        [EditMaskString(EditMaskKeys.GamerLogin)]
        [UploadFilterDataText("logins")]
        public UploadFilterData<string> AdminName
        {
            get => this.adminName;

            set => this.adminName = value;
        }
        
        #endregion

        #region OwnerTypes

        [FilterCategory]
        [DisplayText("Bank owner type")]
        public ListSelector OnwerTypes
        {
            get => this.onwerTypes;
            set => this.onwerTypes = value;
        }
        [DictionarySelector("DYID_JACKPOT_OWNER_TYPE", true)]
        private ListSelector onwerTypes;


        [FilterCategory]
        [DisplayText("Face")]
        public FaceFilter FaceNames
        {
            get => this.faceNames;

            set => this.faceNames = value;
        }
        private FaceFilter faceNames;

        #endregion

        #region OwnerNames

        private string onwerName;

        [FilterCategory]
        [DisplayText("Bank owner name")]
        [EditMaskString(EditMaskKeys.GamerLogin)]
        public string OnwerName
        {
            get => this.onwerName;

            set => this.onwerName = value;
        }

        #endregion

        #region DatePeriod

        /// <summary>
        /// Kept in this class's own field and passed to the transport as dateRange.
        /// </summary>
        private BLDateTimeRange datePeriod;

        [FilterCategory]
        [DisplayText("Date period")]
        public BLDateTimeRange DatePeriod
        {
            get => this.datePeriod;

            set => this.datePeriod = value;
        }

        #endregion

        #region Init Filter

        /// <inheritdoc/>
        public override object GetTransport()
        {
            var filter = new TGamePotAdjustmentFilter
            {
                creatorLogin = new TGamerLogin(),
                ownerName = TLConverter.PrepareString(this.onwerName),
                faceNames = TLConverter.PrepareNetworkNamesArray(this.faceNames),
                ownerTypes = TLConverter.PrepareGUIDArray(this.onwerTypes),
                dateRange = TLConverter.PrepareDateRange(this.datePeriod)
            };

            this.SetUploadFilterData(this.AdminName, filter.creatorLogin);

            // The InitFilter result is discarded, and the filter built above is returned.
            this.InitFilter(filter);

            return filter;
        }

        #endregion

        protected BLGameBankAdjustmentsFilter() { }

        protected BLGameBankAdjustmentsFilter(IServer server) : base(server) { }

        protected BLGameBankAdjustmentsFilter(SerializationInfo si, StreamingContext ctx) : base(si, ctx) { }

        /// <inheritdoc />
        public override String[] GetOrderProperties()
        {
            // nameof(Wallets) follows any rename of the inherited property, while the other
            // entries are literal names that must match this class's properties.
            return new[] { "DatePeriod", nameof(Wallets), "AdminName", "OnwerTypes", "OnwerName", "FaceNames" };
        }
    }
}
