/*
 * Immutable holder for one game's bonus abuse settings. The short constructor sets only the id,
 * game name, remote flag and usedToRelease flag, leaving caption, currency, game type and remote
 * system name at their defaults. The long constructor chains to the short one and then fills those
 * four as well.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common.Games;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.Settings.BonusAbuse
{
  internal class BonusAbuseGameSettings : Entity
  {
    public BonusAbuseGameSettings(BLBaseGUID id, string gameName, string gameCaption, string currencyCode,
                                  GameMetaType gametype, bool remote, string remoteSystemName, bool usedToRelease) :
      this(id, gameName, remote, usedToRelease)
    {
      this.GameCaption = gameCaption;
      this.CurrencyCode = currencyCode;
      this.GameType = gametype;
      this.RemoteSystemName = remoteSystemName;
    }

    public BonusAbuseGameSettings(BLBaseGUID id, string gameName, bool remote, bool usedToRelease)
    {
      // Id is not declared in this class; it is set on the Entity base.
      Id = id;
      GameName = gameName;
      Remote = remote;
      UsedToRelease = usedToRelease;
    }

    public string GameCaption { get; }
    public string GameName { get; }
    public string CurrencyCode { get; }
    public bool UsedToRelease { get; }
    public GameMetaType GameType { get; }
    public bool Remote { get; }
    public string RemoteSystemName { get; }
  }
}
