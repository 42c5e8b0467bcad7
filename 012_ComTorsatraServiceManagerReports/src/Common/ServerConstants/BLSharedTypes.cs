/*
 * Wraps the local, shared and network members of a TShareTypes transport object as BLBaseGUID
 * values. The constructor stores them in readonly fields, using 0 as the first argument, and
 * read-only properties expose them.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Common.ServerConstants
{
    public class BLSharedTypes
    {
        private readonly BLBaseGUID local;
        private readonly BLBaseGUID shared;
        private readonly BLBaseGUID network;

        public BLSharedTypes(TShareTypes shareTypes)
        {
            local = new BLBaseGUID(0, shareTypes.local);
            shared = new BLBaseGUID(0, shareTypes.shared);
            network = new BLBaseGUID(0, shareTypes.network);
        }

        /// <summary>
        /// Returns the object stored by the constructor, so every read gives the same instance and
        /// nothing is rebuilt per access.
        /// </summary>
        public BLBaseGUID Local
        {
            get { return local; }
        }

        public BLBaseGUID Shared
        {
            get { return shared; }
        }

        public BLBaseGUID Network
        {
            get { return network; }
        }
    }
}
