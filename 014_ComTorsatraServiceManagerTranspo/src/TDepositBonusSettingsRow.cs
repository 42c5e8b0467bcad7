/*
 * Groups two deposit bonus settings, one named first and one named next.
 */
using Com.Torsatra.ServiceManager.TransportLayer;
#nullable enable

namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TDepositBonusSettingsRow : TBaseTransportObject
    {
        public TDepositBonusSettings? first;
        public TDepositBonusSettings? next;
    }
}
