/*
 * An administrator's note on a player, holding text and an optional date.
 */
using System;

namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TPlayerComment : TIdentifiableTransportObject
    {
        public TUser admin;
        public string comment;
        public DateTime? date;
        public TPlayer player;
    }
}
