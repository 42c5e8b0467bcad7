/*
 * Builds a grouped multi-select list of remote system activities for one server from the cached
 * session data. Activities are split into a game group and a non-game group. Each group becomes a
 * list of combo items, and a group whose source dictionary is empty is left out. Create supplies
 * new instances through the parameterless constructor, which does no session lookup or grouping of
 * its own.
 */
using System.Collections.Generic;
using System.Linq;
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Common.GUI;
using Com.Torsatra.ServiceManager.ReportsBase.Selectors;
using Com.Torsatra.ServiceManager.Utils;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Casino.History.RemoteActivity
{
  class RemoteActivityPopupControlSelector : GroupedComboItemsMultiSelector<BLBaseGUID, string>
  {
    private RemoteActivityPopupControlSelector()
    {
    }

    public RemoteActivityPopupControlSelector(SelectorParameters parameters)
    {
      BLSessionData sessionData = SessionDataCache.Instance[parameters.Server];
      Init(sessionData.RemoteSystemActivitiesConfig);
    }

    private const string GAME_ACTIVITIES = "Game activities";
    private const string NON_GAME_ACTIVITIES = "Non-Game activities";

    /// <summary>
    /// Game activities are added before non-game ones; if both are empty, the dictionary passed on
    /// has no groups.
    /// </summary>
    private void Init(BLRemoteSystemActivitiesConfig remoteSystemActivitiesConfig)
    {
      Dictionary<string, IReadOnlyList<ComboDictionaryItem<BLBaseGUID>>> groupedActivities = new Dictionary<string, IReadOnlyList<ComboDictionaryItem<BLBaseGUID>>>();

      IDictionary<BLBaseGUID, string> gameActivities = remoteSystemActivitiesConfig.GameActivities;
      if (!CollectionUtils.IsEmpty(gameActivities))
      {
        groupedActivities.Add(GAME_ACTIVITIES, GetItems(gameActivities));
      }

      IDictionary<BLBaseGUID, string> nonGameActivities = remoteSystemActivitiesConfig.NonGameActivities;
      if (!CollectionUtils.IsEmpty(nonGameActivities))
      {
        groupedActivities.Add(NON_GAME_ACTIVITIES, GetItems(nonGameActivities));
      }

      Init(groupedActivities, true);
    }

    /// <summary>
    /// Makes one combo item per dictionary entry, passing the key and value in that order; ToList
    /// materializes the items into a list.
    /// </summary>
    private static IReadOnlyList<ComboDictionaryItem<BLBaseGUID>> GetItems(IDictionary<BLBaseGUID, string> remoteSystemActivities)
    {
      return remoteSystemActivities.Select(pair => new ComboDictionaryItem<BLBaseGUID>(pair.Key, pair.Value)).ToList();
    }

    protected override GroupedComboItemsMultiSelector<BLBaseGUID, string> Create()
    {
      return new RemoteActivityPopupControlSelector();
    }
  }
}
