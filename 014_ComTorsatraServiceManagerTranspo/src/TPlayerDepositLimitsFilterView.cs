/*
 * Takes the same criteria as TPlayerDepositLimitsFilter, plus allFaces and allLimitTypes flags
 * beside the two lists.
 */
using System;

namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TPlayerDepositLimitsFilterView : TReportFilterView
    {
        public bool allFaces;

        public bool allLimitTypes;

        public String[] faces;

        public TGuid[] limitTypes;

        public TDecimalRange limits;

        public bool showAll;
    }
}
