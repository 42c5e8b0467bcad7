/*
 * Builds lookup tables of remote-system activities from the transport array passed to the
 * constructor. Non-game activities come from the first element only. Every element is wrapped in a
 * BLRemoteSystemActivity keyed by its system GUID, and each one adds its game activities. Names go
 * into a game dictionary, a non-game dictionary and one combined dictionary, all filled once here.
 */
using System.Collections.Generic;
using System.Linq;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.TransportLayer;
using Com.Torsatra.ServiceManager.Utils;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Casino.History.RemoteActivity
{
  public class BLRemoteSystemActivitiesConfig
  {

    public BLRemoteSystemActivitiesConfig(TRemoteSystemActivity[] remoteSystemActivities)
    {
      NonGameActivities = new Dictionary<BLBaseGUID, string>();
      AllActivities = new Dictionary<BLBaseGUID, string>();

      // ReSharper disable once PossibleNullReferenceException
      var nonGameActivities =
        remoteSystemActivities.GetFirstElement().nonGameActivities;

      if (!nonGameActivities.IsEmpty())
      {
        foreach (var nonGameActivity in nonGameActivities)
        {
          var id = new BLBaseGUID(nonGameActivity.guid);
          var name = nonGameActivity.name;

          // A GUID repeated among non-game activities keeps its first name, and the later copies
          // are skipped.
          if (!NonGameActivities.ContainsKey(id))
          {
            NonGameActivities.Add(id, name);
            AllActivities.Add(id, name);
          }
        }
      }

      GameActivities = new Dictionary<BLBaseGUID, string>();
      RemoteSystemActivities = new Dictionary<BLBaseGUID, BLRemoteSystemActivity>();
      foreach (var remoteSystemActivity in remoteSystemActivities)
      {
        // The wrapper adds its own game activities with Add, so a GUID repeated inside one system
        // throws there. A repeated system GUID throws at the Add on the next line.
        var blRemoteSystemActivity = new BLRemoteSystemActivity(remoteSystemActivity);
        RemoteSystemActivities.Add(blRemoteSystemActivity.RemoteSystemId, blRemoteSystemActivity);

        // gameActivities
        var gameActivities = remoteSystemActivity.gameActivities;
        if (!gameActivities.IsEmpty())
        {
          foreach (var gameActivity in gameActivities)
          {
            var id = new BLBaseGUID(gameActivity.guid);
            var name = gameActivity.name;

            // GUIDs already seen in an earlier system are skipped, so the first system's name
            // wins. The check covers game activities only, so a GUID already stored as a non-game
            // activity still reaches AllActivities.Add and throws.
            if (!GameActivities.ContainsKey(id))
            {
              GameActivities.Add(id, name);
              AllActivities.Add(id, name);
            }
          }
        }
      }
    }

    public IDictionary<BLBaseGUID, string> GameActivities { get; }

    public IDictionary<BLBaseGUID, string> NonGameActivities { get; }

    public IDictionary<BLBaseGUID, string> AllActivities { get; }

    /// <summary>
    /// Builds a new GUID-to-name dictionary on every read. The form's system combo is filled from
    /// it.
    /// </summary>
    public IReadOnlyDictionary<BLBaseGUID, string> RemoteSystems =>
      RemoteSystemActivities.ToDictionary(pair => pair.Key, pair => pair.Value.RemoteSystemName);

    public IDictionary<BLBaseGUID, BLRemoteSystemActivity> RemoteSystemActivities { get; }

  }
}
