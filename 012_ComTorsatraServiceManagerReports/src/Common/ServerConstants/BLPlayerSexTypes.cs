/*
 * Holds the female, male and notspecified values of a TPlayerSexTypes transport as BLBaseGUID
 * instances. The constructor fills readonly fields and the three properties only return those
 * fields, so the values cannot change after construction.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Common.ServerConstants
{
    public class BLPlayerSexTypes
    {
        private readonly BLBaseGUID female;
        private readonly BLBaseGUID male;
        private readonly BLBaseGUID notspecified;

        public BLPlayerSexTypes(TPlayerSexTypes playerSexTypes)
        {
            this.female = new BLBaseGUID(0, playerSexTypes.female);
            this.male = new BLBaseGUID(0, playerSexTypes.male);
            this.notspecified = new BLBaseGUID(0, playerSexTypes.notspecified);

        }
        public BLBaseGUID Female { get { return female; } }
        public BLBaseGUID Male { get { return male; } }
        public BLBaseGUID Notspecified { get { return notspecified; } }
    }
}
