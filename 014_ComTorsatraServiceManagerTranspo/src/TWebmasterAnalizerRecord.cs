/*
 * Links a player and registration date to a webmaster, along with suspicion ids.
 */
using System;

namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TWebmasterAnalizerRecord : TIdentifiableTransportObject
    {
        public TPlayer player;
        public DateTime? registrationDate;
        public TGuid[] suspicionsId;
        public TWebmaster webmaster;
    }
}
