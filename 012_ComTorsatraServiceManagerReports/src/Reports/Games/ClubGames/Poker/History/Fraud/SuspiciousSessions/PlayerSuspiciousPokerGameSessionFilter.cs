/*
 * Filter for suspicious poker sessions that limits the query to a given set of player ids. The ids
 * are set through the IGUIDListFilter interface and are not part of the serialized state.
 * InitFilter copies them into the transport filter's players field before handing over to the base
 * class.
 */
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.TransportLayer;
using System;
using System.Runtime.Serialization;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.History.Fraud.SuspiciousSessions
{
    [Serializable]
    [Paging]
    [ClassVersion("1.3")]
    internal class PlayerSuspiciousPokerGameSessionFilter : SuspiciousPokerGameSessionFilter, IGUIDListFilter
    {
        /// <summary>
        /// Left out of serialization, and the deserializing constructor does not set it. A
        /// deserialized filter therefore has null ids until they are assigned again.
        /// </summary>
        [NonSerialized]
        private BLGUIDList ids;

        protected PlayerSuspiciousPokerGameSessionFilter(IServer server) : base(server)
        {
        }

        protected PlayerSuspiciousPokerGameSessionFilter(SerializationInfo si, StreamingContext ctx) : base(si, ctx)
        {
        }

        protected PlayerSuspiciousPokerGameSessionFilter()
        {
        }
        
        /// <summary>
        /// Explicit implementation, so the ids can only be read or set through an IGUIDListFilter
        /// reference.
        /// </summary>
        BLGUIDList IGUIDListFilter.Ids
        {
            get { return this.ids; }
            set { this.ids = value; }
        }

        /// <summary>
        /// This assumes baseFilter is a TSuspiciousPokerGameSessionFilter, and any other type
        /// throws on the cast. The players field is filled before the base call, so the base logic
        /// runs on a filter that already carries it.
        /// </summary>
        protected override TBaseFilter InitFilter(TBaseFilter baseFilter)
        {
            ((TSuspiciousPokerGameSessionFilter)baseFilter).players =
                TLConverter.PrepareGuidArray(ids);

            return base.InitFilter(baseFilter);
        }
    }
}
