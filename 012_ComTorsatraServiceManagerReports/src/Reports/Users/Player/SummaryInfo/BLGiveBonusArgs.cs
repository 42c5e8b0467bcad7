/*
 * Arguments for giving bonuses to a set of players. They are held in read-only fields and turned
 * into a TGiveBonusArgs transport through ITransportable.
 */
using System.Collections.Generic;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.BizLogic.Interfaces;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Promotions.Common;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.SummaryInfo
{
  internal class BLGiveBonusArgs : ITransportable<TGiveBonusArgs>
  {
    private readonly IReadOnlyList<Reports.Global.Promotions.Common.BLBaseBonusSetting> bonusesSettings;
    private readonly string comment;
    private readonly IReadOnlyList<BLBaseGUID> playersGuids;
    private readonly string promoCodeName;
    private readonly BLBaseGUID emailTemplateId;

    /// <summary>
    /// Stores the references as given. Changes the caller makes to the underlying lists before
    /// CreateTransport is called appear in the transport.
    /// </summary>
    public BLGiveBonusArgs(IReadOnlyList<Reports.Global.Promotions.Common.BLBaseBonusSetting> bonusesSettings, string comment, IReadOnlyList<BLBaseGUID> playersGuids, string promoCodeName, BLBaseGUID emailTemplateId)
    {
      this.bonusesSettings = bonusesSettings;
      this.comment = comment;
      this.playersGuids = playersGuids;
      this.promoCodeName = promoCodeName;
      this.emailTemplateId = emailTemplateId;
    }

    /// <summary>
    /// Bonus settings are sent only when promoCodeName is null. Any promo code, even an empty
    /// string, makes bonusesSettings null, so the transport never carries both a promo code and
    /// explicit settings. Comment, player GUIDs and email template are always converted and sent.
    /// </summary>
    public TGiveBonusArgs CreateTransport()
    {
      return new TGiveBonusArgs
      {
        bonusesSettings = (promoCodeName == null) ? BonusSettingsTransportConverter.PrepareSettings(bonusesSettings) : null,
        comment = comment,
        playersGuids = TLConverter.PrepareGuidArray(playersGuids),
        promoCode = promoCodeName,
        emailTemplate = TLConverter.PrepareGuid(emailTemplateId)
      };
    }
  }
}
