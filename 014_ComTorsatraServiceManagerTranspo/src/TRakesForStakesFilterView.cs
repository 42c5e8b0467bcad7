/*
 * Takes the same criteria as TRakesForStakesFilter plus allFaces and allWalletTypes flags, under
 * TReportFilterView.
 */
using System;
namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TRakesForStakesFilterView
        : TReportFilterView
    {
        public bool allFaces;

        public bool allWalletTypes;

        public String[] faces;
        public TGuid gameType;
        public TGuid month;
        public TGuid[] walletTypes;
        public Int32 year;
    }
}
