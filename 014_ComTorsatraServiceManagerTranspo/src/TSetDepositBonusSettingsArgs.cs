/*
 * Update of a player's deposit bonus settings: the rows to set, and a flag to delete all personal
 * settings.
 */
using Com.Torsatra.ServiceManager.TransportLayer;
#nullable enable

namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TSetDepositBonusSettingsArgs : TBaseTransportObject
    {
        public bool deleteAllPersonalSettings;
        public TGuid playerGuid;
        public TDepositBonusSettingsRow[]? rows;
    }

}
