/*
 * Adds a type id to TAdjustment, which already supplies the face and player.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TBalanceAdjustment : TAdjustment
    {
        public TGuid type;
    }
}
