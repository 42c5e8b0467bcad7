/*
 * Player group trigger action carrying bonus settings to give.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TGiveBonusPlayerGroupTriggerAction : TPlayerGroupTriggerAction
    {
        public TAbstractBonusSetting[] bonusesSettings;
    }
}
