/*
 * Narrows an operations export by faces, initiators, operation types, players, wallets and
 * reporting period. Two bools decide whether operations made by the system and by remote systems
 * are included.
 */
using System;
namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TExportOperationsFilter
        : TReportFilter
    {
        public String[] faces;

        public bool includeOperationMadeBySystem;

        public bool includeOperationsMadeByRemoteSystems;

        public TInitiatorFilter[] initiators;

        public TGuid[] operationsTypes;

        public TPublicUserInfo[] players;

        public TDateRange reportingPeriod;

        public TGuid[] wallets;
    }
}
