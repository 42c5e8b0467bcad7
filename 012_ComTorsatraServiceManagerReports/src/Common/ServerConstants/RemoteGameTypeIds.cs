/*
 * Turns the four remote game type values of a TRemoteGameType transport, imported under the alias
 * DaoBingo, into ids that are fixed at construction.
 */
using DaoBingo = Com.Torsatra.ServiceManager.TransportLayer.TRemoteGameType;
using Com.Torsatra.ServiceManager.BizLogic;

namespace Com.Torsatra.ServiceManager.Reports.Common.ServerConstants
{
    public class RemoteGameTypeIds
    {
        public RemoteGameTypeIds(DaoBingo transport)
        {
            // These are built as BLGUID but stored in BLBaseGUID properties, so callers see only
            // the base type.
            Bingo = new BLGUID(0, transport.BINGO);
            Casino = new BLGUID(0, transport.CASINO);
            Club = new BLGUID(0, transport.CLUB);
            External = new BLGUID(0, transport.EXTERNAL);
        }

        public BLBaseGUID Bingo { get; }
        public BLBaseGUID Casino { get; }
        public BLBaseGUID Club { get; }
        public BLBaseGUID External { get; }
    }
}
