/*
 * A GUID value that can also carry the IServer it came from. Constructors copy the hi and low
 * parts from another GUID, a string or a transport TGuid, and can attach a server; the copy
 * constructor carries the server over. Equality first requires the base GUID values to match. It
 * compares servers only when both sides have one, so a GUID without a server matches the same GUID
 * on any server.
 */
using System;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.BizLogic
{
    [Serializable]
    public sealed class BLGUID : BLBaseGUID
    {
        /// <summary>
        /// Stays null when the value is built from a string or from hi and low alone.
        /// </summary>
        private IServer server;

        private BLGUID()
        {
        }

        public BLGUID(string guidString)
            : base(guidString)
        {
        }

        public BLGUID(long hi, long low)
            : base(hi, low)
        {
        }

        public BLGUID(BLBaseGUID guid, IServer server)
            : this(guid.Hi, guid.Low, server)
        {
        }

        /// <summary>
        /// Only the server is set here; the GUID value comes from the base default constructor.
        /// </summary>
        public BLGUID(IServer server)
        {
            this.server = server;
        }

        public BLGUID(long hi, long low, IServer server)
            : base(hi, low)
        {
            this.server = server;
        }

        public BLGUID(TGuid guid, IServer server)
            : base(guid)
        {
            this.server = server;
        }

        public BLGUID(BLGUID guid)
            : base(guid)
        {
            server = guid.Server;
        }

        public IServer Server
        {
            get { return server; }
        }

        public override bool Equals(object obj)
        {
            var baseEqual = base.Equals(obj);
            if (!baseEqual)
                return false;
            var other = obj as BLGUID;
            // Once the base values match, the result is equal when the other object is a plain
            // BLBaseGUID or when either side has a null server.
            if (other == null || server == null || other.server == null)
                return true;
            return server.Equals(other.server);
        }

        /// <summary>
        /// The hash leaves out the server, since Equals can be true when one server is null. Two such
        /// equal values then give the same hash.
        /// </summary>
        public override int GetHashCode()
        {
            return base.GetHashCode();
        }

        public override object GetTransport()
        {
            return GetGuid();
        }

        public BLBaseGUID GetBase()
        {
            // Builds a new BLBaseGUID from this one through the base copy constructor, so the
            // result is not a BLGUID.
            return new BLBaseGUID(this);
        }
    }
}
