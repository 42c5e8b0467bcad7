/*
 * Update of a player's deposit limits: limit objects to update and limit objects to delete.
 */
using Com.Torsatra.ServiceManager.TransportLayer;
#nullable enable

namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TSetPlayerDepositLimitsArgs : TBaseTransportObject
    {
        public TGuid playerGuid;
        public TDepositLimits[]? toDelete;
        public TDepositLimits[]? toUpdate;
    }

}
