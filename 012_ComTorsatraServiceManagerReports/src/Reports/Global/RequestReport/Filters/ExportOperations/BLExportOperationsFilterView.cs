/*
 * Builds display values for an export operations filter once, in the constructor, and Properties
 * returns them as labelled pairs in a fixed order. Most values go through the base view's
 * formatters; players and initiators, which arrive as arrays of user info, go through the local
 * FormatLogins instead.
 */
using System.Collections.Generic;
using System.Linq;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.RequestReport.ViewReport;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.RequestReport.Filters.ExportOperations
{
    /// <summary>
    /// Read-only list of the export operations filter a report was requested with. Players and
    /// initiators are listed by login.
    /// </summary>
    internal class BLExportOperationsFilterView : BLBaseReportFilterView
    {
        private readonly string reportingPeriod;
        private readonly (bool, IReadOnlyList<string>)? wallets;
        private readonly (bool, IReadOnlyList<string>)? operationsTypes;
        private readonly (bool, IReadOnlyList<string>)? players;
        private readonly (bool, IReadOnlyList<string>)? initiators;
        private readonly string includeOperationMadeBySystem;
        private readonly string includeOperationsMadeByRemoteSystems;
        private readonly (bool, IReadOnlyList<string>)? faces;

        public BLExportOperationsFilterView(TExportOperationsFilterView transport, IServer server) : base(transport, server)
        {
            reportingPeriod = FormatDateRange(transport.reportingPeriod);
            wallets = FormatWallets(transport.wallets, transport.allWallets);
            operationsTypes = FormatDictionary("DYID_EXPORT_OPERATION", transport.operationsTypes, transport.allOperationsTypes);
            // Players and initiators share one formatter, so both show an empty selection the same
            // way.
            players = FormatLogins(transport.players);
            initiators = FormatLogins(transport.initiators);
            includeOperationMadeBySystem = FormatBool("Yes", "No", transport.includeOperationMadeBySystem);
            includeOperationsMadeByRemoteSystems = FormatBool("Yes", "No", transport.includeOperationsMadeByRemoteSystems);
            faces = FormatFaces(transport.faces, transport.allFaces);
        }

        public override IReadOnlyList<(string, object)> Properties =>
            new List<(string, object)>
            {
                ("Reporting period", reportingPeriod),
                ("Currency", wallets),
                ("Operation type", operationsTypes),
                ("Players", players),
                ("Initiators", initiators),
                ("Include operations made by system", includeOperationMadeBySystem),
                ("Include operations made by remote systems", includeOperationsMadeByRemoteSystems),
                ("Face", faces),
            };

        /// <summary>
        /// Returns null for a null or empty array, so the property shows no list. Otherwise the
        /// first item is always false and the list holds each login in array order; two users, for
        /// example, give false and their two logins.
        /// </summary>
        private static (bool, IReadOnlyList<string>)? FormatLogins(TPublicUserInfo[] users)
        {
            if (users == null || users.Length == 0)
            {
                return null;
            }
            return (false, users.Select(user => user.login).ToList());
        }
    }
}
