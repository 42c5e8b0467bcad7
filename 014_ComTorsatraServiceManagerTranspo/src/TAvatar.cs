/*
 * Avatar record with raw image bytes, a custom flag, an optional date, the owning player and a
 * status id.
 */
using System;

namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TAvatar : TIdentifiableTransportObject
    {
        public bool custom;
        public DateTime? date;
        public byte[] imageValue;
        public TGamer player;
        public TGuid status;
    }
}
