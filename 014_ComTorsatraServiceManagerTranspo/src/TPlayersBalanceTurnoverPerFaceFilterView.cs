/*
 * Adds allCurrencies and allFaces flags, but names its fields face and reportintPeriod where the
 * request filter uses faces and reportingPeriod.
 */
using System;

namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TPlayersBalanceTurnoverPerFaceFilterView
        : TReportFilterView
    {
        public bool allCurrencies;

        public bool allFaces;

        public TGuid[] currencies;

        public String[] face;

        public TDateRange reportintPeriod;
    }
}
