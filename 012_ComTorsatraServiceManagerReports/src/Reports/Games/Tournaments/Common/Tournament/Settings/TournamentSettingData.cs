/*
 * Mutable holder for lookup data used with tournament settings. It mostly contains read-only lists
 * of rule, payout and entity items, plus the comp points settings and one dictionary service
 * result. Every property has a public setter and no default, so each stays null until the loading
 * code assigns it.
 */
using System.Collections.Generic;
using Com.Torsatra.ServiceManager.BizLogic.DictionaryService;
using Com.Torsatra.ServiceManager.CommManagers.DictionaryService;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.LevelsStructure;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.PayoutTable;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.Settings.CompPoints.Settings;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Common.Rules;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Tournament.Settings
{
	internal class TournamentSettingData
	{
		public IReadOnlyList<BLAccessRuleItem> AccessRules { get; set; }

		/// <summary>
		/// Unlike the other collections, this one is a dictionary service result rather than a
		/// plain list.
		/// </summary>
		public DictionaryServiceResult<PokerLevelsStructureDictionaryItem>
			LevelsStructures { get; set; }

		public IReadOnlyList<BLPayoutStructureItem> PayoutTables { get; set; }

		public IReadOnlyList<string> UsedTags { get; set; }

		public IReadOnlyList<BLEntityItem> EmailTemplates { get; set; }

		public BLCompPointsSettings CompPointsSettings { get; set; }
		
		public IReadOnlyList<BLEntityItem> BountyJackpots { get; set; }
	}
}
