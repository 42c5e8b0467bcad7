/*
 * Holds a level's benefits (the comp point multiplier and the bonus settings) and converts them to
 * and from their transport form. The server-aware constructor reads both values, and
 * CreateTransport writes both back.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.BizLogic.Interfaces;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Promotions.Common;
using Com.Torsatra.ServiceManager.TransportLayer;
using System.Collections.Generic;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.LevelsControl.PlayerLevels
{
  internal class BLCompPointsLevelBenefits : ITransportable<TCompPointsLevelBenefits>
  {
    private readonly IReadOnlyList<BLBaseBonusSetting> bonusesSettings;
    public const double defaultMultiplier = 1.0;

    /// <summary>
    /// Starts a level with the default multiplier of 1.0 and no bonus settings, so BonusesSettings
    /// stays null when this constructor is used.
    /// </summary>
    public BLCompPointsLevelBenefits()
    {
      CompPointsMultiplier = defaultMultiplier;
    }

    public BLCompPointsLevelBenefits(TCompPointsLevelBenefits transport, IServer server)
    {
      CompPointsMultiplier = transport.compPointsMultiplier;
      bonusesSettings = BonusSettingsTransportConverter.GetSettings(transport.bonusesSettings, server);
    }

    /// <summary>
    /// Nullable. Readers such as the levels report fall back to defaultMultiplier when it is null.
    /// </summary>
    public double? CompPointsMultiplier { get; set; }
    public IReadOnlyList<BLBaseBonusSetting> BonusesSettings => bonusesSettings;

    public TCompPointsLevelBenefits CreateTransport()
    {
      return new TCompPointsLevelBenefits
      {
        compPointsMultiplier = CompPointsMultiplier,
        bonusesSettings = BonusSettingsTransportConverter.PrepareSettings(bonusesSettings)
      };
    }
  }
}
