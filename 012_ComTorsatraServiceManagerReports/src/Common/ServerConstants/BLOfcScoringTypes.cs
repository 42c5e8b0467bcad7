/*
 * Keeps the two OFC scoring type identifiers as read-only BLGuid values built from the transport
 * object.
 */
using Com.Torsatra.ServiceManager.TransportLayer;
using BLGuid = Com.Torsatra.ServiceManager.BizLogic.BLBaseGUID;

namespace Com.Torsatra.ServiceManager.Reports.Common.ServerConstants
{
    public class BLOfcScoringTypes
    {
        private readonly BLGuid scoring16;
        private readonly BLGuid scoring24;

        public BLOfcScoringTypes(TOfcScoringTypes ofcScoringTypes)
        {
            // Scoring16 reads scoring_1_6 and Scoring24 reads scoring_2_4; the C# names drop the
            // underscores.
            this.scoring16 = new BLGuid(0, ofcScoringTypes.scoring_1_6);
            this.scoring24 = new BLGuid(0, ofcScoringTypes.scoring_2_4);
        }

        public BLGuid Scoring16 { get { return this.scoring16; } }

        public BLGuid Scoring24 { get { return this.scoring24; } }
    }
}
