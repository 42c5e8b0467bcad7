/*
 * Each Register call pairs a business type with the transport type it stands for in the shared
 * BLObjectsFactory instance, so all these pairs are added in one RegisterAll call.
 */
using Com.Torsatra.ServiceManager.BizLogic.DictionaryService;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.LevelsStructure;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.PayoutTable;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Clans.GameTemplates.Stakes.Transport;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Common.Rules;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Registrators.Initializers;

/// <summary>
/// Registers the dictionary service's item types that the area initializers do not register:
/// entity items and the level, payout, access rule and clan stakes dictionaries.
/// </summary>
public static class DictionaryServiceObjectFactoryInitializer
{
    public static void RegisterAll()
	{
		var factoryInstance = BLObjectsFactory.Instance;
		factoryInstance.Register(typeof(BLEntityItem), typeof(TEntityItem));
		// Two transport kinds, blind structure items and Chinese poker points items, map to the
		// same business type, so both kinds of levels structure come out as
		// PokerLevelsStructureDictionaryItem.
		factoryInstance.Register(typeof(PokerLevelsStructureDictionaryItem), typeof(TBlindStructureItem));
		factoryInstance.Register(typeof(PokerLevelsStructureDictionaryItem), typeof(TChinesePokerPointsStructureItem));
		factoryInstance.Register(typeof(BLPayoutStructureItem), typeof(TPayoutStructureItem));
		factoryInstance.Register(typeof(BLAccessRuleItem), typeof(TAccesRuleItem));
		// Here the business side of the pair is a converter type rather than an item class.
		factoryInstance.Register(typeof(ClanGameTemplateStakesTransportConverter), typeof(TClanGameTemplateStakes));
	}
}
