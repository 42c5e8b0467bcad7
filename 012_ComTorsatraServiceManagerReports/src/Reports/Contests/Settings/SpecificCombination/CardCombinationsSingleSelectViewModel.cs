/*
 * Fills a grouped single-choice selector with card combinations from the given grouping, where
 * each item is identified by the combination's Id and labelled with its Name.
 */
using System.Collections.Generic;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.CardCombination;
using Com.Torsatra.ServiceManager.UIComponents.WPF.GroupedSingleSelectorControl;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Contests.Settings.SpecificCombination
{
  class CardCombinationsSingleSelectViewModel : GroupedSingleSelectViewModel<BLBaseGUID>
  {
    public void SetCombinationGroups(
      IReadOnlyDictionary<string, IReadOnlyList<Combination>> combinationGroups)
    {
      Init(
        combinationGroups,
        combination => new TreeItemViewModel<BLBaseGUID>(combination.Id, combination.Name));
    }
  }
}
