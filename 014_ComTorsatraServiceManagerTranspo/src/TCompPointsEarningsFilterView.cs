/*
 * Takes the same criteria as TCompPointsEarningsFilter, renames face to faces and adds an allFaces
 * flag.
 */
using System;

namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TCompPointsEarningsFilterView
        : TReportFilterView
    {
        public bool allFaces;

        public TDecimalRange comppoints;

        public String[] faces;

        public TDateRange reportingPeriod;
    }
}
