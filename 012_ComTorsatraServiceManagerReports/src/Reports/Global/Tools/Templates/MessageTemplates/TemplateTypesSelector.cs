/*
 * Builds a grouped multi-select of template types from the session's email template types filter
 * config. There is one group per config group, named by the group's Name, and each item is keyed
 * by a BLBaseGUID with the pair's value as its text. Create returns an instance built without
 * Init.
 */
using System.Collections.Generic;
using System.Linq;
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Common.GUI;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Player;
using Com.Torsatra.ServiceManager.ReportsBase;
using Com.Torsatra.ServiceManager.ReportsBase.Selectors;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Tools.Templates.MessageTemplates;

internal class TemplateTypesSelector : GroupedComboItemsMultiSelector<BLBaseGUID, string>
{
	public TemplateTypesSelector(SelectorParameters parameters)
		: this(parameters.Server)
	{
	}

	public TemplateTypesSelector(IServer server)
	{
		IReadOnlyList<BLIdentifiableValuesGroup> emailTemplateTypesFilterConfig = SessionDataCache.Instance[server].EmailTemplateTypesFilterConfig;
		Init(emailTemplateTypesFilterConfig);
	}

	private TemplateTypesSelector()
	{
	}

	private void Init(IReadOnlyList<BLIdentifiableValuesGroup> emailTemplateTypesFilterConfig)
	{
		// ToDictionary throws an ArgumentException if two config groups share the same Name.
		Dictionary<string, IReadOnlyList<ComboDictionaryItem<BLBaseGUID>>> dictionary = emailTemplateTypesFilterConfig.ToDictionary(group => group.Name, GetItems);
		Init(dictionary, true);
	}

	private static IReadOnlyList<ComboDictionaryItem<BLBaseGUID>> GetItems(BLIdentifiableValuesGroup group)
	{
		return group.Values.Select(pair => new ComboDictionaryItem<BLBaseGUID>(pair.Key, pair.Value)).ToList();
	}

	protected override GroupedComboItemsMultiSelector<BLBaseGUID, string> Create()
	{
		return new TemplateTypesSelector();
	}
}
