/*
 * Carries the arguments for disabling tournament settings, namely the settings ids and whether to
 * also close the tournaments, and maps them to TDisableTournamentArgs.
 */
using System.Collections.Generic;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.BizLogic.Interfaces;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.Settings.Common
{
    class BLDisableTournamentArgs : ITransportable<TDisableTournamentArgs>
    {
        private readonly bool closeTournaments;
        /// <summary>
        /// The caller's list is stored by reference, so changes made to it before CreateTransport
        /// runs appear in the transport.
        /// </summary>
        private readonly List<BLBaseGUID> tournamentSettingsIds;

        public BLDisableTournamentArgs(List<BLBaseGUID> tournamentSettingsIds, bool closeTournaments)
        {
            this.tournamentSettingsIds = tournamentSettingsIds;
            this.closeTournaments = closeTournaments;
        }

        public TDisableTournamentArgs CreateTransport() => new TDisableTournamentArgs
        {
            tournamentSettingsGuids = TLConverter.PrepareGUIDArray(tournamentSettingsIds),
            closeTournaments = closeTournaments
        };
    }
}
