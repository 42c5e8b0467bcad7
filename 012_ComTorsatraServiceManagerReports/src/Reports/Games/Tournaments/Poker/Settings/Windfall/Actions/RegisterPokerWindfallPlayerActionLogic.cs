/*
 * Adapts the shared tournament-registration flow to one windfall setting. The base class calls
 * three protected overrides: the candidate search, the registration info lookup and the
 * registration itself. All three are bound to the setting id captured in the constructor and go
 * through a repository and a candidate service created for the same server. Each instance
 * therefore serves exactly one setting.
 */
using System.Threading.Tasks;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.History.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.History.Players;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.Settings.Windfall.Core.Services;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.Settings.Windfall.Actions;

internal class RegisterPokerWindfallPlayerActionLogic : BaseRegisterTournamentPlayerActionLogic
{
    private readonly FindCandidateService findCandidateService;
    private readonly PokerWinfallSettingRepository pokerWinfallSettingRepository;
    private readonly BLBaseGUID settingId;

    /// <summary>
    /// The base supplies the registration type, the player and an optional starting stack. The
    /// repository takes them in a different order, with playerId before the registration type, so
    /// keep the argument order as written.
    /// </summary>
    protected override Task<AsyncCallEventArgs> RegisterTournamentPlayer(BLBaseGUID selectedRegistrationType, BLBaseGUID playerId, decimal? startingStack)
    {
        return pokerWinfallSettingRepository.RegisterTournamentPlayer(settingId, 
            playerId, selectedRegistrationType, startingStack);
    }
    protected override FindCandidateService FindCandidateService()
    {
        return findCandidateService;
    }

    protected override MethodCallInfo GetPokerTournamentRegistrationInfo()
    {
        return pokerWinfallSettingRepository.GetPokerTournamentRegistrationInfo(settingId);
    }

    public RegisterPokerWindfallPlayerActionLogic(BLBaseGUID settingId, BLBaseGUID tourneyType, 
        BLBaseGUID walletId, IServer server)
        : base(tourneyType, walletId, server)
    {
        this.settingId = settingId;
        pokerWinfallSettingRepository = new PokerWinfallSettingRepository(server);
        findCandidateService = new FindCandidateService(null, settingId, server);
    }
}
