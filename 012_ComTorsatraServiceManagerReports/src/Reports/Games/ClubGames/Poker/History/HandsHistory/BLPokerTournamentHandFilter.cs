/*
 * Extends the poker hand filter with an optional tournament entry number. When the transport
 * filter is built, the base class fills its fields first and the entry number is then copied onto
 * it. The class is serializable, versioned and paged. It fixes the order of its editable filter
 * properties, with the entry number last.
 */
using System;
using System.Runtime.Serialization;
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Registrators;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.History.HandsHistory
{
    [Serializable]
    [ClassVersion("1.2")]
    [Paging]
    internal class BLPokerTournamentHandFilter : BLPokerHandFilter
    {
        /// <summary>
        /// Null means no entry number was entered; the value is passed to the transport unchanged,
        /// null included.
        /// </summary>
        private int? entryNumber;

        protected BLPokerTournamentHandFilter()
        {
        }

        public BLPokerTournamentHandFilter(IServer server) : base(server)
        {
        }

        protected BLPokerTournamentHandFilter(SerializationInfo si, StreamingContext ctx)
            : base(si, ctx)
        {
        }

        [FilterCategory]
        [DisplayText("Entry #")]
        [EditMaskString(EditMaskKeys.Integer)]
        [Feature(FeatureKeys.MULTYENTRY_TOURNAMENTS)]
        public int? EntryNumber
        {
            get { return entryNumber; }
            set { entryNumber = value; }
        }

        protected override TBaseFilter InitFilter(TBaseFilter baseFilter)
        {
            // The base call must come first so the shared fields are filled before the entry
            // number is added to the same object.
            base.InitFilter(baseFilter);

            // The cast throws InvalidCastException if the base class hands over any other
            // transport filter type.
            var filter = (TPokerHandFilter)baseFilter;
            filter.entryNumber = entryNumber;

            return filter;
        }

        /// <summary>
        /// The last name matches the EntryNumber property, so the extra field appears after the
        /// shared ones.
        /// </summary>
        public override string[] GetOrderProperties()
        {
            return new[] {
                "DatePeriod",
                "PlayerNickname",
                "PlayerLogin",
                "PlayerShortId",
                "Numbers",
                "EntryNumber"
            };
        }
    }
}
