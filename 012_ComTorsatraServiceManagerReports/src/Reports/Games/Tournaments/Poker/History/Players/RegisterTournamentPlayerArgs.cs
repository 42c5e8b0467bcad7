/*
 * Immutable set of player registration parameters, turned into the transport object
 * TRegisterTournamentPlayerArgs. Each GUID is passed through TLConverter.PrepareGuid and the
 * optional stack through PrepareDecimal.
 */
using Com.Torsatra.ServiceManager.TransportLayer;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.BizLogic.Interfaces;
using Com.Torsatra.ServiceManager.Reports.Common;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.History.Players
{
    internal class RegisterTournamentPlayerArgs : ITransportable<TRegisterTournamentPlayerArgs>
    {
        private readonly BLBaseGUID playerId;
        private readonly BLBaseGUID registrationType;
        /// <summary>
        /// Nullable, so a registration without a ticket starting stack is representable; the null
        /// is handed to PrepareDecimal unchanged.
        /// </summary>
        private readonly decimal? ticketStartingStack;
        private readonly BLBaseGUID tournamentId;
        private readonly BLBaseGUID tournamentSettingsGuid;

        /// <summary>
        /// Four parameters share the BLBaseGUID type and are matched only by position, so swapping,
        /// for example, tournamentId and tournamentSettingsGuid would still compile.
        /// </summary>
        public RegisterTournamentPlayerArgs(BLBaseGUID playerId, BLBaseGUID registrationType, decimal? ticketStartingStack, BLBaseGUID tournamentId,
                                             BLBaseGUID tournamentSettingsGuid)
        {
            this.playerId = playerId;
            this.registrationType = registrationType;
            this.ticketStartingStack = ticketStartingStack;
            this.tournamentId = tournamentId;
            this.tournamentSettingsGuid = tournamentSettingsGuid;
        }

        public TRegisterTournamentPlayerArgs CreateTransport()
        {
            // Builds a new transport object on every call from readonly fields, so repeated calls
            // give equal contents.
            return new TRegisterTournamentPlayerArgs
            {
                playerId = TLConverter.PrepareGuid(playerId),
                tournamentId = TLConverter.PrepareGuid(tournamentId),
                registrationType = TLConverter.PrepareGuid(registrationType),
                ticketStartingStack = TLConverter.PrepareDecimal(ticketStartingStack),
                tournamentSettingsGuid = TLConverter.PrepareGuid(tournamentSettingsGuid)
            };
        }
    }
}
