/*
 * Maps the eleven contest type ids of a TContestTypes transport object, passed in as
 * leaderboardTypes, to BLBaseGUID properties that are set once in the constructor.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Common.ServerConstants
{
    public class ContestTypeIds
    {
        public ContestTypeIds(TContestTypes leaderboardTypes)
        {
            CashDrop = new BLBaseGUID(0, leaderboardTypes.CASH_DROP);
            CashDropV2 = new BLBaseGUID(0, leaderboardTypes.CASH_DROP_V2);
            Hhb = new BLBaseGUID(0, leaderboardTypes.HHB);
            Lottery = new BLBaseGUID(0, leaderboardTypes.LOTTERY);
            // Hhalbp is filled from the HCL field, so its property name does not follow the
            // transport name the way the others do.
            Hhalbp = new BLBaseGUID(0, leaderboardTypes.HCL);
            Tlt = new BLBaseGUID(0, leaderboardTypes.TLT);
            Scl = new BLBaseGUID(0, leaderboardTypes.SCL);
            Psb = new BLBaseGUID(0, leaderboardTypes.PSB);
            Csb = new BLBaseGUID(0, leaderboardTypes.CSB);
            // MissionBased is read from the field named MB, while the remaining short names keep
            // their transport spelling in Pascal case.
            MissionBased = new BLBaseGUID(0, leaderboardTypes.MB);
            Tb = new BLBaseGUID(0, leaderboardTypes.TB);
        }

        public BLBaseGUID CashDrop { get; }

        public BLBaseGUID CashDropV2 { get; }

        public BLBaseGUID Hhb { get; }

        public BLBaseGUID Lottery { get; }

        public BLBaseGUID Hhalbp { get; }

        public BLBaseGUID Tlt { get; }

        public BLBaseGUID Scl { get; }

        public BLBaseGUID Psb { get; }

        public BLBaseGUID Csb { get; }

        public BLBaseGUID MissionBased { get; }

        public BLBaseGUID Tb { get; }
    }
}
