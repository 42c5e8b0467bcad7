/*
 * Carries the tournament GUID and new password for the SetTournamentPassword call and turns them
 * into a TSetTournamentPasswordArgs transport. ChangeTournamentPasswordService fills it in just
 * before each save.
 */
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.BizLogic.Interfaces;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.History.TournamentSummaryInfo
{
    /// <summary>
    /// <para>Method: SetTournamentPassword</para>
    /// <para>Request: TSetTournamentPasswordArgs</para>
    /// </summary>
    public class BLSetTournamentPasswordArgs : ITransportable<TSetTournamentPasswordArgs>
    {
        public BLBaseGUID TouramentId { get; set; }
        public string TournamentPassword { get; set; }

        /// <summary>
        /// Both values go through the TLConverter helpers rather than being assigned directly, so
        /// the GUID and string reach the transport in the form TLConverter prepares.
        /// </summary>
        public TSetTournamentPasswordArgs CreateTransport()
        {
            return new TSetTournamentPasswordArgs
            {
                tournamentGuid = TLConverter.PrepareGuid(TouramentId),
                password = TLConverter.PrepareString(TournamentPassword)
            };
        }
    }
}
