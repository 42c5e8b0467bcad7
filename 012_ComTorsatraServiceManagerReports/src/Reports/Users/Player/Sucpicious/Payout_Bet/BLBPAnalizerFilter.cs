/*
 * Filter for the bets/payouts analysis report that holds only a list of player ids, set through
 * IGUIDListFilter's Ids. GetTransport copies that list into a TBPAnalizerFilter and then lets
 * InitFilter fill the common fields.
 */
using System;
using System.Runtime.Serialization;
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Sucpicious.Payout_Bet
{
    [Serializable]
    [NoPaging]
    internal class BLBPAnalizerFilter : BLReportBaseFilter, IGUIDListFilter
    {
        /// <summary>
        /// Marked NonSerialized, so a deserialized filter does not have the player list restored.
        /// </summary>
        [NonSerialized]
        private BLGUIDList playerIds;

        protected BLBPAnalizerFilter()
        {
        }

        protected BLBPAnalizerFilter(IServer server)
            : base(server)
        {
        }

        protected BLBPAnalizerFilter(SerializationInfo si, StreamingContext ctx) : base(si, ctx)
        {
        }

        public override object GetTransport()
        {
            var filter = new TBPAnalizerFilter();
            // The player list is copied before InitFilter runs, and InitFilter then fills in the
            // remaining base fields.
            filter.players = TLConverter.PrepareGUIDArray(playerIds);
            InitFilter(filter);

            return filter;
        }

        public BLGUIDList Ids
        {
            get
            {
                return playerIds;
            }
            set { playerIds = value; }
        }

        #region BLReportBaseFilter

        /// <summary>
        /// The array is empty because this filter has no displayed filter properties to order.
        /// </summary>
        public override string[] GetOrderProperties()
        {
            return new string[]
                       {
                       };
        }

        #endregion
    }
}
