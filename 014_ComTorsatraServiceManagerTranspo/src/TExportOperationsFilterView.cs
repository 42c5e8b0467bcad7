/*
 * Mirrors TExportOperationsFilter under TReportFilterView and adds all* flags for faces, operation
 * types and wallets.
 */
using System;

namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TExportOperationsFilterView
        : TReportFilterView
    {
        public bool allFaces;

        public bool allOperationsTypes;

        public bool allWallets;

        public String[] faces;

        public bool includeOperationMadeBySystem;

        public bool includeOperationsMadeByRemoteSystems;

        /// <summary>
        /// Initiators here are TPublicUserInfo entries, but the request filter holds
        /// TInitiatorFilter entries, so they cannot be copied across directly.
        /// </summary>
        public TPublicUserInfo[] initiators;

        public TGuid[] operationsTypes;

        public TPublicUserInfo[] players;

        public TDateRange reportingPeriod;
        public TGuid[] wallets;
    }
}
