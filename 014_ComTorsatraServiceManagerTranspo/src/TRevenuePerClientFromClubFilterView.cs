/*
 * Takes the same criteria as TRevenuePerClientFromClubFilter plus allFaces and allWalletTypes
 * flags beside the two lists.
 */
using System;

namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TRevenuePerClientFromClubFilterView
        : TReportFilterView
    {
        public bool allFaces;

        public bool allWalletTypes;

        public String[] faces;

        public TGuid month;

        public TGuid[] walletTypes;

        public Int32 year;
    }
}
