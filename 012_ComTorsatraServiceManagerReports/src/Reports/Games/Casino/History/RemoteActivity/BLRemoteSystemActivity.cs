/*
 * Wraps one transport remote-system record. It copies the record's game activities into a
 * GUID-to-name dictionary and converts the system's name, GUID, integration type, default wallet
 * and wallet list through TLConverterBase. All values are fixed in the constructor and exposed
 * read-only.
 */
using System.Collections.Generic;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.TransportLayer;
using Com.Torsatra.ServiceManager.Utils;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Casino.History.RemoteActivity
{
  public class BLRemoteSystemActivity
  {

    private readonly IDictionary<BLBaseGUID, string> gameActivities;
    private readonly string remoteSystemName;
    private readonly BLBaseGUID remoteSystemId;
    private readonly BLBaseGUID integrationType;
    private readonly BLBaseGUID defaultWallet;
    private readonly ICollection<BLBaseGUID> wallets;


    public BLRemoteSystemActivity(TRemoteSystemActivity remoteSystemActivity)
    {
      // ReSharper disable once PossibleNullReferenceException
      var gameActivities = remoteSystemActivity.gameActivities;
      // When IsEmpty is true the field is never assigned, so GameActivities returns null for a
      // system with no game activities.
      if (!gameActivities.IsEmpty())
      {
        this.gameActivities = new Dictionary<BLBaseGUID, string>(remoteSystemActivity.gameActivities.Length);
        foreach (var gameActivity in gameActivities)
        {
          // Add throws on a GUID repeated within this one system, while the config class only
          // skips repeats across systems.
          this.gameActivities.Add(new BLBaseGUID(gameActivity.guid), gameActivity.name);
        }
      }

      var remoteSystem = remoteSystemActivity.system;
      remoteSystemName = remoteSystem.name;

      defaultWallet = TLConverterBase.GetBaseGUID(remoteSystem.defaultWallet);

      wallets = TLConverterBase.GetGUIDsList(remoteSystem.wallets);

      remoteSystemId = TLConverterBase.GetBaseGUID(remoteSystem.guid);
      integrationType = TLConverterBase.GetBaseGUID(remoteSystem.integrationType);
    }

    /// <summary>
    /// Returns the stored dictionary instance itself rather than a copy.
    /// </summary>
    public IDictionary<BLBaseGUID, string> GameActivities => gameActivities;

    public string RemoteSystemName => remoteSystemName;

    public BLBaseGUID DefaultWallet => defaultWallet;

    public ICollection<BLBaseGUID> Wallets => wallets;

    public BLBaseGUID RemoteSystemId => remoteSystemId;

    public BLBaseGUID IntegrationType => integrationType;

  }
}
