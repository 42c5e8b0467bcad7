/*
 * Filter for poker tournament settings that converts itself into a TPokerTournamentSettingsFilter
 * for the server. Caption and status can be set only through the constructors. Game names, tourney
 * type and settings id can still be set afterwards through setters, so a filter can be reused and
 * narrowed before each CreateTransport call. CreateTransport reads the current field values each
 * time it runs.
 */
using System.Collections.Generic;
using System.Linq;
using Com.Torsatra.ServiceManager.Utils;
using ITransportable = Com.Torsatra.ServiceManager.BizLogic.Interfaces.ITransportable<Com.Torsatra.ServiceManager.TransportLayer.TPokerTournamentSettingsFilter>;
using TPokerTournamentSettingsFilter = Com.Torsatra.ServiceManager.TransportLayer.TPokerTournamentSettingsFilter;
using BLBaseGUID = Com.Torsatra.ServiceManager.BizLogic.BLBaseGUID;
using TAbstractTournamentFilter = Com.Torsatra.ServiceManager.TransportLayer.TAbstractTournamentFilter;
using TLConverter = Com.Torsatra.ServiceManager.Reports.Common.TLConverter;
using TTournamentSettingsFilter = Com.Torsatra.ServiceManager.TransportLayer.TTournamentSettingsFilter;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.Satellite.Settings.TournamentTickets
{
    public class BLTournamentSettingFilter : ITransportable
    {
        private readonly string caption;
        private ICollection<string> gameNames;
        private BLBaseGUID tournamentSettingsId, tourneyType;
        private readonly ICollection<BLBaseGUID> status;

        /// <summary>
        /// Leaves every field null, so the transport carries only null-derived values unless the
        /// setters are used first.
        /// </summary>
        public BLTournamentSettingFilter()
        {
        }

        /// <summary>
        /// Chains with a null caption, so only the status list is set.
        /// </summary>
        public BLTournamentSettingFilter(ICollection<BLBaseGUID> status) : this(null, status)
        {
        }

        public BLTournamentSettingFilter(string caption, ICollection<BLBaseGUID> status)
        {
            this.caption = caption;
            this.status = status;
        }

        public BLTournamentSettingFilter(string caption, ICollection<BLBaseGUID> status, ICollection<string> gameNames) : this(caption, status)
        {
            this.gameNames = gameNames;
        }

        public TPokerTournamentSettingsFilter CreateTransport()
        {
            var transport = new TPokerTournamentSettingsFilter
            {
                caption = caption,
                tournamentSettingsGuid = TLConverter.PrepareGuid(tournamentSettingsId),
                tourneyType = TLConverter.PrepareGuid(tourneyType),
                status = TLConverter.PrepareGUIDArray(status)
            };

            // Game names are copied only when the collection has entries; for null or empty input
            // transport.gameNames keeps its default, rather than being set to an empty array.
            if (!CollectionUtils.IsEmpty(gameNames))
            {
                // ToArray takes a snapshot, so later changes to the caller's collection do not
                // affect a transport that is already built.
                transport.gameNames = gameNames.ToArray();
            }

            return transport;
        }

        public void SetGameNames(ICollection<string> gameNames)
        {
            this.gameNames = gameNames;
        }

        public void SetTourneyType(BLBaseGUID tourneyType)
        {
            this.tourneyType = tourneyType;
        }

        /// <summary>
        /// Write-only; the value is read only inside CreateTransport.
        /// </summary>
        public BLBaseGUID TournamentSettingsId
        {
            set => tournamentSettingsId = value;
        }
    }
}
