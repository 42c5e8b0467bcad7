/*
 * Multi-select filter over remote-system games, grouped by remote system name. Init builds a list
 * of items for each remote system in the session's games config and marks the games that also
 * appear in the supplied external list. It appends external-only games, drops systems with no
 * games, and sorts each group by caption. It then records all ids and reselects everything when
 * the selection was empty or complete. The selection is kept as a list of GUIDs used by
 * SelectedItems, GetSelectedIds and SetSelectedIds.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Common.Games;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Casino.History.RemoteGamesList;
using Com.Torsatra.ServiceManager.ReportsBase.Selectors;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Common.GameFilterItem;

internal class RemoteAndExternalGamesFilter : IBaseMultiSelector, ICloneable
{
  /// <summary>
  /// Keyed by remote system name; each list is sorted by caption and holds at least one game.
  /// </summary>
  private readonly Dictionary<string, List<RemoteGameItem>> groupedGamesDictionary;
  private readonly BLSessionData sessionData;
  /// <summary>
  /// Null until Init runs; the SelectedItems setter reads its Count, so Init must come before a
  /// non-null assignment.
  /// </summary>
  private List<BLBaseGUID> allGameItemIds;
  private List<BLBaseGUID> selectedGameItems;
  /// <summary>
  /// Set when the last assignment selected as many items as exist; Init then reselects every id, so
  /// newly added games join the selection.
  /// </summary>
  private bool selectedAll;

  public RemoteAndExternalGamesFilter(SelectorParameters parameters)
  {
    this.sessionData = SessionDataCache.Instance[parameters.Server];
    this.groupedGamesDictionary = new Dictionary<string, List<RemoteGameItem>>();
    this.selectedGameItems = new List<BLBaseGUID>();
  }

  private RemoteAndExternalGamesFilter(RemoteAndExternalGamesFilter filter)
  {
    this.sessionData = filter.sessionData;
    // The clone shares the grouped dictionary and the id list with its source, so Init on either
    // one clears and refills the shared dictionary.
    this.groupedGamesDictionary = filter.groupedGamesDictionary;
    this.allGameItemIds = filter.allGameItemIds;
    // The selection is copied, so changing the clone's selection leaves the source's selection
    // unchanged.
    this.selectedGameItems = filter.selectedGameItems.ToList();
    this.selectedAll = filter.selectedAll;
  }

  public void Init(IReadOnlyList<BLRemoteSystemGames> remoteSystemExternalGames)
  {
    var remoteSystemExternalGamesDictionary = remoteSystemExternalGames.ToDictionary(remoteSystem => remoteSystem.Name,
                                                                                     remoteSystem => remoteSystem.Games.Values);
    var remoteSystemsIdsWithExternalGames = new SortedDictionary<string, List<RemoteGameItem>>();
    // Only systems in the config get a group; an external entry whose name matches no configured
    // system is ignored.
    foreach (var remoteSystem in this.sessionData.GamesConfig.RemoteSystemGamesDictionary.Values)
    {
      var gameItems = this.CreateGames(remoteSystem, remoteSystemExternalGamesDictionary);
      remoteSystemsIdsWithExternalGames.Add(remoteSystem.Name, gameItems);
    }

    // Cleared so that a repeated Init rebuilds the groups instead of failing on keys that are
    // already present.
    this.groupedGamesDictionary.Clear();
    foreach (var remoteSystem in remoteSystemsIdsWithExternalGames)
    {
      this.AddRemoteSystem(remoteSystem.Key, remoteSystem.Value);
    }

    this.allGameItemIds = this.groupedGamesDictionary
                              .SelectMany(category => category.Value)
                              .Select(game => game.Guid)
                              .ToList();
    // An empty selection covers both a first run and a cleared choice; either way every game ends
    // up selected.
    if (!this.selectedGameItems.Any() || this.selectedAll)
    {
      this.selectedGameItems = this.allGameItemIds.ToList();
    }
  }

  private List<RemoteGameItem> CreateGames(BLRemoteSystemGames remoteSystem,
                                           IReadOnlyDictionary<string, ICollection<BLRemoteGame>> externalRemoteGamesDictionary)
  {
    ICollection<BLRemoteGame> externalGames;
    // A system with no external entry has all its games marked as not external.
    if (!externalRemoteGamesDictionary.TryGetValue(remoteSystem.Name, out externalGames))
    {
      return remoteSystem.Games.Values
                         .Select(game => new RemoteGameItem(game.Guid, game.Caption, isExternalType: false))
                         .ToList();
    }

    var remoteGames = remoteSystem
                      .Games
                      .Values
                      .Select(game => new RemoteGameItem(game.Guid,
                                                         game.Caption,
                                                         isExternalType: externalGames.Any(item => Equals(item.Guid, game.Guid))))
                      .ToList();
    // Example: config games g1 and g2 with external games g2 and g3 give g1 (not external), g2
    // (external), and g3 appended as external.
    foreach (var externalGame in externalGames)
    {
      if (!remoteGames.Any(game => Equals(game.Guid, externalGame.Guid)))
      {
        remoteGames.Add(new RemoteGameItem(externalGame.Guid, externalGame.Caption, isExternalType: true));
      }
    }

    return remoteGames;
  }

  private void AddRemoteSystem(string remoteSystemName, ICollection<RemoteGameItem> games)
  {
    // Skipping empty systems keeps groups with no games out of the dictionary.
    if (games == null || !games.Any())
    {
      return;
    }

    var sortedGames = games
                      .OrderBy(item => item.Caption)
                      .ToList();
    this.groupedGamesDictionary.Add(remoteSystemName, sortedGames);
  }

  public IReadOnlyDictionary<string, IReadOnlyList<RemoteGameItem>> Dictionary
  {
    get
    {
      // Builds new lists on each call, so callers cannot change the internal groups.
      return this.groupedGamesDictionary.ToDictionary(pair => pair.Key,
                                                      pair => (IReadOnlyList<RemoteGameItem>)pair.Value.ToList());
    }
  }

  public IReadOnlyList<RemoteGameItem> SelectedItems
  {
    get => this.GetSelectedItems();

    set
    {
      this.selectedGameItems.Clear();
      this.selectedAll = false;
      // Assigning null leaves the selection empty, with selectedAll false.
      if (value != null)
      {
        this.selectedGameItems.AddRange(value.Select(item => item.Guid));
        // Only the counts are compared: choosing 3 of 3 items sets the flag.
        this.selectedAll = value.Count == this.allGameItemIds.Count;
      }
    }
  }

  private IReadOnlyList<RemoteGameItem> GetSelectedItems()
  {
    // Follows group and caption order; selected ids that match no game are left out.
    return this.groupedGamesDictionary.Values
               .SelectMany(games => games)
               .Where(game => this.selectedGameItems.Any(selectedId => Equals(game.Guid, selectedId)))
               .ToList();
  }

  public object Clone()
  {
    return new RemoteAndExternalGamesFilter(this);
  }

  public IList GetSelectedIds()
  {
    // Returns the live list, so changes made by the caller alter this filter's selection.
    return this.selectedGameItems;
  }

  public void SetSelectedIds(IEnumerable keys)
  {
    if (keys == null)
    {
      return;
    }

    IReadOnlyList<BLBaseGUID> ids = keys.Cast<BLBaseGUID>()
                                         .ToArray();
    // Ids are taken only when nothing is selected yet; an existing selection or an empty key set
    // leaves the selection as it is.
    if (ids.Any() && !this.selectedGameItems.Any())
    {
      this.selectedGameItems.Clear();
      this.selectedGameItems.AddRange(ids);
    }
  }

  public bool IsSelectedAll()
  {
    // True when every game in every group is selected, and also when there are no groups at all.
    return this.groupedGamesDictionary.Values.All(gameItems => gameItems.All(gameItem => this.selectedGameItems.Contains(gameItem.Guid)));
  }
}
