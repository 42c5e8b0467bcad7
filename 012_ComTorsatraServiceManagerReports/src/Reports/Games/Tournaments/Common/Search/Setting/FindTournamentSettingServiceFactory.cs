/*
 * Creates a FindTournamentSettingService with a fixed filter: settings in Opened or Disabled
 * status, of the Regular, SitAndGo and Live tourney types, and game names taken from wallets with
 * WalletAttributes.Games. Every Create call builds a new service.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.FindObjects.Single;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Tournament.Settings;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Search.Setting
{
    internal class FindTournamentSettingServiceFactory
    {
        private readonly IServer server;

        public FindTournamentSettingServiceFactory(IServer server)
        {
            this.server = server;
        }

        public FindTournamentSettingService Create()
        {
            // Type ids come from the session constants of the factory's server, so they match the
            // server the service will query.
            var tourneyTypes = SessionDataCache.Instance[server].Constants.TourneyTypes;
            var tourneySettingsStatuses = new[]
            {
                TourneySettingStatus.Opened,
                TourneySettingStatus.Disabled
            };
            var tourneyTypeIds = new[] {tourneyTypes.Regular, tourneyTypes.SitAndGo, tourneyTypes.Live};

            return new FindTournamentSettingService(tourneySettingsStatuses, tourneyTypeIds, WalletAttributes.Games, server);
        }
    }
}
