/*
 * Update of a player's personal cashout limits: the limits to update and the GUIDs to delete.
 */
using Com.Torsatra.ServiceManager.TransportLayer;
#nullable enable

namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TSetPersonalCashoutLimitsArgs : TBaseTransportObject
    {
        public TGuid? playerGuid;
        public TGuid[]? toDelete;
        public TCashoutLimits[]? toUpdate;
    }

}
