/*
 * Filter for the poker boost pools history report. It extends the poker history filter with a
 * boost game selector, a table attribute selector and boost id fields. It builds a
 * TPokerTableFilter from them. GetTransport sets the game names and attribute states, then lets
 * InitFilter fill the shared fields. The boost id fields have no storage of their own and read and
 * write the inherited table id fields.
 */
using System;
using System.Linq;
using System.Runtime.Serialization;
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.Attributes;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.Attributes.AttributeThreeStateGroupedFilter;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.History.TablesHistory;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Settings.View.Common;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.History.BoostPoolsHistory
{
    [Serializable]
    [Paging]
    [ClassVersion("1.2")]
    internal class PokerBoostPoolsHistoryReportFilter : PokerHistoryForServerReportFilter
    {
        protected PokerBoostPoolsHistoryReportFilter()
        {
        }

        protected PokerBoostPoolsHistoryReportFilter(IServer server) : base(server)
        {
        }

        protected PokerBoostPoolsHistoryReportFilter(SerializationInfo si, StreamingContext ctx) : base(si, ctx)
        {
        }

        [FilterCategory]
        [DisplayText("Game")]
        public PokerBoostGamesMultiSelector GameType { get; set; }

        /// <summary>
        /// The field: target attaches the selector attributes to this auto-property's backing
        /// field, the same setup the sessions filter gets with an explicit field.
        /// </summary>
        [FilterCategory]
        [DisplayText("Attributes")]
        [field: PokerTableGroupSelector(PokerTableAttributeGroup.Seats, PokerTableAttributeGroup.Gameplay, PokerTableAttributeGroup.Other)]
        [field: ExcludePokerTableGroupSelector(PokerTableAttribute.Private)]
        public PokerTableGroupAttributesMultiSelector Attributes { get; set; }

        [FilterCategory]
        [DisplayText("Boost ID")]
        [EditMaskString(EditMaskKeys.GUID)]
        public string BoostId
        {
            // Setting BoostId changes TableId, and the reverse, because both names refer to one
            // value.
            get => this.TableId;
            set => this.TableId = value;
        }

        [FilterCategory]
        [DisplayText("Boost setting ID")]
        [EditMaskString(EditMaskKeys.GUID)]
        public string BoostSettingId
        {
            // Same pass-through to TableSettingId as above.
            get => this.TableSettingId;
            set => this.TableSettingId = value;
        }

        public override object GetTransport()
        {
            var transport = new TPokerTableFilter
            {
                gameNames = this.GameType.GetGameNames(this.Wallets.GetSelectedIds()).ToArray(),
                attributes = TLConverter.PrepareAttributeStates(this.Attributes.States),
            };

            // Called after the boost-specific fields are set, so the shared fields are added to
            // the same transport object.
            this.InitFilter(transport);
            return transport;
        }

        public override string[] GetOrderProperties()
        {
            // "TableName" is a string literal rather than nameof, so it is not checked against a
            // property. The boost id fields come last.
            return new[] {nameof(this.DatePeriod), nameof(Wallets), nameof(this.GameType), nameof(this.HighStakes),
                "TableName", nameof(this.Attributes), nameof(this.Tags), nameof(this.JackpotName), nameof(this.Hand), nameof(this.Nickname),
                nameof(this.PlayerLogin), nameof(this.PlayerShortId), nameof(this.Status), nameof(this.BoostId), nameof(this.BoostSettingId)};
        }
    }
}
