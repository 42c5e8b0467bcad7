/*
 * Uses plural names for the request filter's client and game lists and adds allClients, allFaces
 * and allGames flags.
 */
using System;

namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TRevenuePerClientTypeFilterView
        : TReportFilterView
    {
        public bool allClients;

        public bool allFaces;

        public bool allGames;

        public TGuid[] clients;

        public String[] faces;

        public String[] games;

        public TDateRange reportPeriod;
    }
}
