/*
 * Narrows the rakes report by faces, one game type, wallet types, and a TGuid month with an Int32
 * year.
 */
using System;
namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TRakesForStakesFilter
        : TReportFilter
    {
        public String[] faces;

        public TGuid gameType;

        public TGuid month;

        public TGuid[] walletTypes;

        public Int32 year;
    }
}
