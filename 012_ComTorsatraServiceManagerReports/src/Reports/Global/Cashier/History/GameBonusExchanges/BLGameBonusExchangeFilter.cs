/*
 * Extends the player bonus exchange filter with a face filter and upload lists of player logins
 * and short IDs. It converts all criteria into a TGameBonusExchangeFilter. GetTransport hands a
 * new transport to InitFilter, which fills the added fields and then defers to the base
 * InitFilter, whose result is returned.
 */
using System;
using System.Runtime.Serialization;
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Common.UploadFilter;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.Filters;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.History.GameBonusExchanges;
using Com.Torsatra.ServiceManager.Reports.Registrators;
using Com.Torsatra.ServiceManager.ReportsBase.Selectors;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.History.GameBonusExchanges
{
    
    [Serializable]
    [Paging]
    [ClassVersion("1.2")]
    internal class BLGameBonusExchangeFilter : BLGameBonusForPlayerExchangeFilter
    {

        protected BLGameBonusExchangeFilter() { }

        protected BLGameBonusExchangeFilter(IServer server) : base(server) { }

        protected BLGameBonusExchangeFilter(SerializationInfo si, StreamingContext ctx) : base(si, ctx) { }

        #region Face

        [CommonCategory]
        [DisplayText("Face")]
        public FaceFilter Face { get; set; }
        
        #endregion

        #region PlayerLogin

        /// <summary>
        /// The field: target puts the QueryFilterSelector attribute on the auto-property's backing
        /// field rather than on the property itself.
        /// </summary>
        [CommonCategory]
        [DisplayText("Player")]
        [EditMaskString(EditMaskKeys.GamerLogin)]
        [UploadFilterDataText("logins")]
        [field: QueryFilterSelector(QueryFilterTypeKey.PlayerLogin)]
        public UploadFilterData<string> PlayerLogin { get; set; }

        #endregion

        #region PlayerShortId

        [CommonCategory]
        [DisplayText("Short ID")]
        [Feature(FeatureKeys.SHORT_ID)]
        [EditMaskString(EditMaskKeys.ShortPlayerId)]
        [UploadFilterDataText("short IDs")]
        [field: QueryFilterSelector(QueryFilterTypeKey.PlayerShortId)]
        public UploadFilterData<int?> PlayerShortId { get; set; }

        #endregion

        #region InitFilter

        /// <inheritdoc />
        public override object GetTransport()
        {
            var filter = new TGameBonusExchangeFilter();
            return this.InitFilter(filter);
        }

        /// <inheritdoc />
        protected override TBaseFilter InitFilter(TBaseFilter baseFilter)
        {
            // The cast throws InvalidCastException for any other transport type; GetTransport
            // always passes a TGameBonusExchangeFilter.
            var filter = (TGameBonusExchangeFilter) baseFilter;
            filter.faces = TLConverter.PrepareNetworkNamesArray(this.Face);

            // A fresh TPlayerLogin is created on every call because SetUploadFilterData fills the
            // object it is given; the same applies to the short ID below.
            filter.playerLogin = new TPlayerLogin();
            this.SetUploadFilterData(this.PlayerLogin, filter.playerLogin);

            filter.playerShortId = new TPlayerShortId();
            this.SetUploadFilterData(this.PlayerShortId, filter.playerShortId);

            // The base filter's fields are set after this class's own.
            return base.InitFilter(filter);
        }

        #endregion
        
        /// <inheritdoc />
        public override String[] GetOrderProperties()
        {
            // Entries other than Face, PlayerLogin and PlayerShortId are not declared in this
            // class and come from the inherited filter; all are plain strings and must match
            // property names.
            return new[] { "DateRange", "Face", "PlayerLogin", "PlayerNicknameMask", "PlayerShortId", "GameBonusID", "OperationTypes", "Wallets", "InitiatorFilters"};
        }
    }
}
