/*
 * A poker attributes service that differs from its parent only in the dictionary it names. It
 * switches to the tournament attributes dictionary, and the server passes straight to the base.
 */
#region
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.Reports.Common.Games;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Common;
#endregion

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.Common
{
    class PokerTournamentAttributesService : PokerAttributesService
    {
        #region Constructors

        public PokerTournamentAttributesService(IServer server) : base(server)
        {
        }

        #endregion

        #region Properties

        /// <summary>
        /// This is the only override here, so all other behaviour comes unchanged from
        /// PokerAttributesService.
        /// </summary>
        protected override string DictionaryId => "DYID_TOURNAMENT_ATTRIBUTES";

        #endregion
    }
}
