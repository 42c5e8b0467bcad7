/*
 * Loads one clan table's settings through ClansRepository and exposes the session data and
 * navigation services that the settings view model needs. Each instance is bound to the server
 * passed to its constructor.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Settings.View.Game;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Common.Rules;
using System.Linq;
using System.Threading.Tasks;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Clans.Tables.History;

internal class ClanTableSettingsService
{
    private readonly ClansRepository repository;

    public ClanTableSettingsService(IServer server)
    {
        this.repository = new ClansRepository(server);
        // Session data comes from the shared per-server cache rather than being created here.
        this.SessionData = SessionDataCache.Instance[server];

        this.RakeStructureNavigationService =
            new RakeStructureNavigationService(server, "Create poker rake structure", "Edit poker rake structure", "View poker rake structure");

        // Access rule navigation is limited to the single-game access area taken from the server's
        // session constants.
        this.AccessRuleNavigationService = new PlayerAccessRuleNavigationService(server, new[] { this.SessionData.Constants.UserAccessAreas.SingleGame }, null);
    }

    public BLSessionData SessionData { get; }

    public RakeStructureNavigationService RakeStructureNavigationService { get; }

    public PlayerAccessRuleNavigationService AccessRuleNavigationService { get; }

    public string GetWalletCurrencyCode(BLBaseGUID walletId)
    {
        return this.SessionData.ServerFormatProvider.GetWalletCurrencyCode(walletId);
    }

    public async Task<CallResult<ClanTableSettings>> GetSettings(BLBaseGUID tableId)
    {
        var result = await this.repository.GetTableSettings(tableId);

        // A loaded result must hold exactly one object of type ClanTableSettings, or Cast or
        // Single throws. An unloaded result becomes CallResult<ClanTableSettings>.Empty.
        return result.IsLoaded ? new CallResult<ClanTableSettings>(result.Objects.Cast<ClanTableSettings>().Single()) : CallResult<ClanTableSettings>.Empty;
    }
}
