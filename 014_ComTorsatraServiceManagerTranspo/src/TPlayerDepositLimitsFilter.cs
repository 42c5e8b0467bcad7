/*
 * Narrows player deposit limits by faces, limit types and a limit amount range, with a showAll
 * flag.
 */
using System;

namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TPlayerDepositLimitsFilter
        : TReportFilter
    {
        public String[] faces;

        public TGuid[] limitTypes;

        public TDecimalRange limits;

        public bool showAll;
    }
}
