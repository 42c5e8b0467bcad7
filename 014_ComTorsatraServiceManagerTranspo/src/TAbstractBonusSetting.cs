/*
 * Describes one bonus setting as a type id plus separate game settings and lock settings objects.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TAbstractBonusSetting : TBaseTransportObject
    {
        public TGuid bonusType;
        public TGameBonusSettings gameBonusSettings;
        public TPromoBonusLockSettings lockSettings;
    }
}
