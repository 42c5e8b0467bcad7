/*
 * Backs the create-clan-table dialog for one clan on one server. The constructor fixes the wallet.
 * LoadGames loads the clan's enabled game templates and offers only the poker games that have a
 * template for both their game type and their limit. LoadGames must run before GetTemplate,
 * because the template map stays empty until then and a lookup of a missing key throws.
 * CreateTable writes the clan, game and limit onto the caller's arguments and passes them to the
 * clans repository. The currency code and money text use the same wallet.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Common.Games;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.GameFilterItem;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Settings.View.Game;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Tournament.Settings.View.General.Password;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Clans.GameTemplates;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Common.Rules;
using Com.Torsatra.ServiceManager.ReportsBase;
using ServerConstants = Com.Torsatra.ServiceManager.Reports.Common.ServerConstants;
using ClanGameTemplate =
    Com.Torsatra.ServiceManager.Reports.Reports.Global.Clans.GameTemplates.ClanGameTemplate;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Clans.Tables.Settings
{
    internal class ClanTableService
    {
        private readonly BLBaseGUID clanId;
        private readonly BLSessionData sessionData;
        private readonly BLGamesConfig gamesConfig;
        private readonly ServerConstants.BLConstants constants;
        private readonly ClansGameTemplateRepository templateRepository;
        private readonly ClansRepository clansRepository;
        /// <summary>
        /// Chosen once in the constructor, and used by every game list, currency code and money
        /// string this class produces.
        /// </summary>
        private readonly BLBaseGUID walletId;

        /// <summary>
        /// Keyed by template GameId; stays empty until LoadGames has run with a loaded result.
        /// </summary>
        private IReadOnlyDictionary<BLBaseGUID, ClanGameTemplate> templateByGame = new Dictionary<BLBaseGUID, ClanGameTemplate>();

        public ClanTableService(BLBaseGUID clanId, string clanFace, IServer server)
        {
            this.clanId = clanId;
            // Read first, because the games config, the constants and the wallet lookups below all
            // come from it.
            sessionData = SessionDataCache.Instance[server];
            gamesConfig = sessionData.GamesConfig;
            constants = sessionData.Constants;
            templateRepository = new ClansGameTemplateRepository(server);
            clansRepository = new ClansRepository(server);
            var specificClans = FeatureManager.Instance.HasFeature(new Feature(Registrators.FeatureKeys.CGCLUBS_SPECIFIC), server);
            // With the clan-specific feature on, there must be exactly one clans wallet type,
            // since Single throws on zero or several. Otherwise the face's default wallet is used,
            // falling back to the server default when the face has none. A face name missing from
            // FacesDictionary throws.
            walletId = specificClans
                ? sessionData.GetWalletTypes(WalletAttribute.Clans).Values.Single().Guid
                : sessionData.FacesDictionary[clanFace].DefaultFaceWallet ?? sessionData.Options.DefaultWalletId;

            this.RakeStructureNavigationService = new RakeStructureNavigationService(server,
                "Create poker rake structure",
                "Edit poker rake structure",
                "View poker rake structure");

            this.AccessRuleNavigationService = new PlayerAccessRuleNavigationService(server, new[] { sessionData.Constants.UserAccessAreas.SingleGame });

            this.PasswordService = new PasswordService(LocalValidityMasks.Password.RegExpMask);
        }

        public RakeStructureNavigationService RakeStructureNavigationService { get; }
        public AccessRuleNavigationService AccessRuleNavigationService { get; }
        public PasswordService PasswordService { get; }

        public async Task<GamesSingleSelector> LoadGames()
        {
            // If the call does not load, the previous map is kept, and on a first call it stays
            // empty, so no game is offered.
            ListCallResult<ClanGameTemplate> callResult = await templateRepository.GetEnabledGameTemplates();
            if (callResult.IsLoaded)
            {
                // ToDictionary throws if two enabled templates share a GameId.
                templateByGame = callResult.Value.ToDictionary(template => template.GameId);
            }

            // Keeps only poker games for this wallet, then drops any without a matching template.
            // A game whose type has a template that does not list its limit is left out.
            var games = gamesConfig.GetSpecificGamesDictionary(GameMetaType.Poker, new[] { walletId }).Values.Where
                    (game => game is BLPokerGame).Cast<BLPokerGame>()
                .Where(GameHasTemplate).ToList();

            // Texas Hold'em No Limit is preselected when it is present. With no such game the name
            // passed on is null, and two such games make SingleOrDefault throw.
            var defaultPokerGame = games.SingleOrDefault(game => game.GameType.Equals(constants.ClubGameTypes.TexasHoldem) &&
                                                                 game.PokerGameType.Equals(constants.PokerGameTypes.NoLimit));

            var gameCategoryService = new PokerGameCategoriesService(gamesConfig, constants.GameFilterCategories, constants.ClubGameTypes);

            return new GamesSingleSelector(games, defaultPokerGame?.Name, gameCategoryService);
        }

        private bool GameHasTemplate(BLPokerGame game)
        {
            // Scans all templates instead of looking one up by key. A template matches on game
            // type and must list the game's limit in Limits.
            return templateByGame.Values.Any(template =>
                template.GameId.Equals(game.GameType) && template.Limits.Contains(game.PokerGameType));
        }

        public ClanGameTemplate GetTemplate(string gameName)
        {
            // Both lookups use indexers, so an unknown game name, or a game type with no loaded
            // template, throws.
            BLBaseGUID gameType = gamesConfig.PokerGamesDictionary[gameName].GameType;
            return templateByGame[gameType];
        }

        public Task<AsyncCallEventArgs> CreateTable(CreateClanTableArgs args, string gameName)
        {
            // These three fields are overwritten on the caller's object, whatever they held
            // before. The cast assumes the named entry is a BLPokerGame.
            args.ClanId = clanId;
            BLPokerGame game = (BLPokerGame)gamesConfig.PokerGamesDictionary[gameName];
            args.GameId = game.GameType;
            args.LimitId = game.PokerGameType;
            return clansRepository.CreateTable(args);
        }

        public string GetCurrencyCode()
        {
            return sessionData.GetWalletCurrencyCode(walletId);
        }

        public string FormatMoney(decimal amount)
        {
            // Uses the session wallet and the server's format provider, so the text matches the
            // currency from GetCurrencyCode.
            return new Money(amount, walletId).ToString(sessionData.ServerFormatProvider);
        }
    }
}
