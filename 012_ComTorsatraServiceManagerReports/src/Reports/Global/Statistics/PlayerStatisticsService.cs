/*
 * Facade used by the statistics screens and actions. The constructor reads the server's session
 * constants and dictionaries once and exposes the metric, step and dimension names, a few known
 * metric and dimension GUIDs, the characters not allowed in file names, and a web documentation
 * URL. Changes to statistics go through PlayerStatisticsRepository. Access rules for the
 * statistics data filter area go through AccessRuleRepository and an
 * OtherAccessRuleNavigationService limited to that one area. Each instance is tied to the server
 * it was built for.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common.Dictionaries;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.CommManagers.DictionaryService;
using Com.Torsatra.ServiceManager.Helpers;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Common.Rules;
using System.Collections.Generic;
using System.IO;
using System.Threading.Tasks;
using ServerConstants = Com.Torsatra.ServiceManager.Reports.Common.ServerConstants;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Statistics
{
	internal class PlayerStatisticsService
	{
		/// <summary>
		/// The StatisticsDataFilter access area GUID, used both to load rules and as the only
		/// creatable and selected area type.
		/// </summary>
		private readonly BLBaseGUID dataFilterGuid;
		private readonly PlayerStatisticsRepository repository;
		private readonly AccessRuleRepository accessRuleRepository;

		public BLBaseGUID RakeMetric { get; }

		public BLBaseGUID GainLossMetric { get; }

		public BLBaseGUID GameCurrencyDimension { get; }

		public char[] InvalidChars { get; }

		public AccessRuleNavigationService NavigationService { get; }

		public IDictionary<BLBaseGUID, string> MetricDictionary { get; }

		public IDictionary<BLBaseGUID, string> StepDictionary { get; }

		public IDictionary<BLBaseGUID, string> DimensionDictionary { get; }

		public WebDocPageUrl WebDocPageUrl { get; }

		public PlayerStatisticsService(IServer server)
		{
			// Every constant below comes from the session data cached for this server.
			ServerConstants.BLConstants constants = SessionDataCache.Instance[server].Constants;

			dataFilterGuid = constants.UserAccessAreas.StatisticsDataFilter;
			repository = new PlayerStatisticsRepository(server);
			accessRuleRepository = new AccessRuleRepository(server);

			AllDictionaries allDictionaries = AllDictionaries.Instance;
			MetricDictionary = allDictionaries.GetDictionary("DYID_PLAYER_STATS_METRICS", server);
			StepDictionary = allDictionaries.GetDictionary("DYID_PLAYER_STATS_STEPS", server);
			DimensionDictionary = allDictionaries.GetDictionary("DYID_PLAYER_STATS_DIMENSION", server);
			RakeMetric = constants.PlayerMetricsTypes.Rake;
			GainLossMetric = constants.PlayerMetricsTypes.GainLoss;
			// The game currency dimension is taken from the Wallet constant.
			GameCurrencyDimension = constants.MetricsDimensionTypes.Wallet;

			dataFilterGuid = constants.UserAccessAreas.StatisticsDataFilter;
			// A one-element array, so the navigation service can create rules for this area only.
			BLBaseGUID[] creatableAccessAreasTypes = { dataFilterGuid };
			NavigationService = new OtherAccessRuleNavigationService(server, creatableAccessAreasTypes, dataFilterGuid);

			// Path.GetInvalidFileNameChars returns a new array on each call, so this instance
			// keeps its own copy.
			InvalidChars = Path.GetInvalidFileNameChars();
			WebDocPageUrl = new WebDocPageUrl(server.Url);
		}

		public Task<DictionaryServiceResult<BLAccessRuleItem>> GetStatisticsDataFilteredAccessAreas()
		{
			var guids = new List<BLBaseGUID> { dataFilterGuid };

			// Loads the rules for the empty user GUID, limited to the single data filter area.
			return accessRuleRepository.LoadRules(BLBaseGUID.EmptyGuid, guids);
		}

		public Task<AsyncCallEventArgs> CreatePlayerStatistics(BLPlayerStatisticsSettingsArgs args)
		{
			return repository.CreateStatistics(args);
		}

		/// <summary>
		/// The delete and status methods pass straight through to the repository and return its
		/// task.
		/// </summary>
		public Task<AsyncCallEventArgs> DeleteStatistics(ICollection<BLBaseGUID> guids)
		{
			return repository.DeleteStatistics(guids);
		}

		public Task<AsyncCallEventArgs> SetStatisticsStatus(ICollection<BLBaseGUID> guids, BLBaseGUID status)
		{
			return repository.SetStatisticsStatus(guids, status);
		}
	}
}
