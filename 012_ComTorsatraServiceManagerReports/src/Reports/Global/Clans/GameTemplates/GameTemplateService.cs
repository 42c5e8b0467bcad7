/*
 * Gathers what the game template editor needs behind one object built from a single server. Game
 * names, limit options and seat ranges come from cached session data and dictionaries. Rake
 * structures, access rules, templates and stakes come from repositories created in the
 * constructor. It also exposes navigation services for rake structures and player access rules.
 * OpenGameTemplateAction creates one instance per opened window and passes it to the view model
 * and the stakes navigation service.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.BizLogic.DictionaryService;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.CommManagers.DictionaryService;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Common.Dictionaries;
using Com.Torsatra.ServiceManager.Reports.Common.Games;
using Com.Torsatra.ServiceManager.Reports.Common.ServerConstants;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Settings.RakeStructure;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Settings.View.Game;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Clans.GameTemplates.Stakes;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Common.Rules;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Clans.GameTemplates
{
	internal class GameTemplateService
	{
		private readonly BLSessionData sessionData;
		private readonly IDictionary<BLBaseGUID, string> pokerGameTypeNames;
		private readonly RakeStructureRepository rakeStructureRepository;
		private readonly AccessRuleRepository accessRuleRepository;
		private readonly ClansGameTemplateRepository clansRepository;

		public GameTemplateService(IServer server)
		{
			// Cached per server; GamesConfig and Constants are read from it by later methods.
			sessionData = SessionDataCache.Instance[server];
			// Maps a poker game type to its abbreviation for GetGameLimits; the indexer throws
			// KeyNotFoundException for a type with no entry.
			pokerGameTypeNames = AllDictionaries.Instance.GetDictionary("DYID_POKER_GAME_TYPE_ABBR", server);
			rakeStructureRepository = new RakeStructureRepository(server);
			accessRuleRepository = new AccessRuleRepository(server);
			clansRepository = new ClansGameTemplateRepository(server);
			RakeStructureNavigationService = new RakeStructureNavigationService(
				server, "Create poker rake structure", "Edit poker rake structure", "View poker rake structure");
			// Scoped to the single-game access area, matching the rules GetAccessRules loads.
			AccessRuleNavigationService = new PlayerAccessRuleNavigationService(
				server, new[] { sessionData.Constants.UserAccessAreas.SingleGame }, null);
		}

		public RakeStructureNavigationService RakeStructureNavigationService { get; }

		public AccessRuleNavigationService AccessRuleNavigationService { get; }

		public string GetGameName(BLBaseGUID gameType)
		{
			return sessionData.GamesConfig.PokerGameTypesDictionary[gameType];
		}

		public IReadOnlyDictionary<BLBaseGUID, string> GetGameLimits(BLBaseGUID gameType)
		{
			// Collects the distinct PokerGameType values of the poker games of this game type and
			// pairs each with its abbreviation.
			return GetGames<BLPokerGame>(gameType)
				.Select(game => game.PokerGameType)
				.Distinct()
				.ToDictionary(type => type, type => pokerGameTypeNames[type]);
		}

		public IReadOnlyList<int> GetGameSeats(BLBaseGUID gameType)
		{
			// With games seating 2–6 and 6–9, min is 2, max is 9 and range is 8, giving 2 through
			// 9. Min throws InvalidOperationException when no game matches.
			IReadOnlyList<BLBaseClubGame> games = GetGames<BLBaseClubGame>(gameType);
			int min = games.Min(game => game.MinSeats);
			int max = games.Max(game => game.MaxSeats);
			int range = max - min + 1;
			return Enumerable.Range(min, range).ToList();
		}

		private IReadOnlyList<T> GetGames<T>(BLBaseGUID gameType)
			where T : BLBaseGame
		{
			// Filters by both GameType and runtime type T, so games of the right type but another
			// class are left out.
			return sessionData.GamesConfig
				.GetGamesDictionary(GameMetaType.Poker)
				.Values
				.Where(game => game.GameType.Equals(gameType) && game is T)
				.Cast<T>()
				.ToList();
		}

		public Task<ListCallResult<BLEntityItem>> GetRakeStructures()
		{
			return rakeStructureRepository.GetRakeStructureItems();
		}

		public Task<DictionaryServiceResult<BLAccessRuleItem>> GetAccessRules()
		{
			BLConstants constants = sessionData.Constants;
			return accessRuleRepository.LoadRules(
				constants.UserTypes.Player, new[] { constants.UserAccessAreas.SingleGame });
		}

		public async Task<CallResult<ClanGameTemplate>> GetGameTemplate(BLBaseGUID templateId)
		{
			AsyncCallEventArgs result = await clansRepository.GetGameTemplate(templateId);
			return result.IsLoaded
				? new CallResult<ClanGameTemplate>(result.Objects.Cast<ClanGameTemplate>().Single())
				: CallResult<ClanGameTemplate>.Empty;
		}

		public async Task<bool> SetGameTemplate(ClanGameTemplate template)
		{
			AsyncCallEventArgs result = await clansRepository.SetGameTemplate(template);
			return result.IsLoaded;
		}

		public async Task<ListCallResult<ClanGameTemplateStakes>> GetClanGameTemplateStakes()
		{
			ListCallResult<ClanGameTemplateStakes> result = await clansRepository.GetClanGameTemplateStakes();
			if (result.IsLoaded)
			{
				// Distinct relies on ClanGameTemplateStakes equality, and Sort on its default
				// comparer, which must exist or Sort throws.
				List<ClanGameTemplateStakes> stakesAndAntes = result.Value.Distinct().ToList();
				stakesAndAntes.Sort();
				return new ListCallResult<ClanGameTemplateStakes>(stakesAndAntes);
			}

			return ListCallResult<ClanGameTemplateStakes>.EmptyList;
		}
	}
}
