/*
 * Converts twelve suspicion members of a TSuspicions transport object into BLBaseGUID values kept
 * in readonly fields. The constructor builds each value with 0 as the first argument. Read-only
 * properties return the stored objects under the transport's upper-case names.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Common.ServerConstants
{
    public class BLSuspicionsTypes
    {
        private readonly BLBaseGUID apa;
        private readonly BLBaseGUID app;
        private readonly BLBaseGUID bbp;
        private readonly BLBaseGUID epa;
        private readonly BLBaseGUID fdb;
        private readonly BLBaseGUID fnpa;
        private readonly BLBaseGUID fnpp;
        private readonly BLBaseGUID ipp;
        private readonly BLBaseGUID dpp;
        private readonly BLBaseGUID pb;
        private readonly BLBaseGUID rmar;
        private readonly BLBaseGUID ner;

        /// <summary>
        /// Assigns the fields in declaration order. If a null reference is passed, the first member
        /// read throws, and the constructor produces no object.
        /// </summary>
        public BLSuspicionsTypes(TSuspicions suspicions)
        {
            apa = new BLBaseGUID(0, suspicions.APA);
            app = new BLBaseGUID(0, suspicions.APP);
            bbp = new BLBaseGUID(0, suspicions.BBP);
            epa = new BLBaseGUID(0, suspicions.EPA);
            fdb = new BLBaseGUID(0, suspicions.FDB);
            fnpa = new BLBaseGUID(0, suspicions.FNPA);
            fnpp = new BLBaseGUID(0, suspicions.FNPP);
            ipp = new BLBaseGUID(0, suspicions.IPP);
            // The dpp field, exposed below as DPP, reads the transport member IDPP rather than a
            // member named DPP. Keep this pairing in mind when matching properties to transport
            // members.
            dpp = new BLBaseGUID(0, suspicions.IDPP);
            pb = new BLBaseGUID(0, suspicions.PB);
            rmar = new BLBaseGUID(0, suspicions.RMAR);
            ner = new BLBaseGUID(0, suspicions.NER);
        }

        /// <summary>
        /// Returns the field set in the constructor, so the same object comes back on every read.
        /// </summary>
        public BLBaseGUID APA
        {
            get { return apa; }
        }

        public BLBaseGUID APP
        {
            get { return app; }
        }

        public BLBaseGUID BBP
        {
            get { return bbp; }
        }

        public BLBaseGUID EPA
        {
            get { return epa; }
        }

        public BLBaseGUID FDB
        {
            get { return fdb; }
        }

        public BLBaseGUID FNPA
        {
            get { return fnpa; }
        }

        public BLBaseGUID FNPP
        {
            get { return fnpp; }
        }

        public BLBaseGUID IPP
        {
            get { return ipp; }
        }

        public BLBaseGUID DPP
        {
            get { return dpp; }
        }

        public BLBaseGUID PB
        {
            get { return pb; }
        }
    }
}
