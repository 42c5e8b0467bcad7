/*
 * Builds display strings for a player-exclusions report from its transport view, so the filter can
 * be shown next to the report. The constructor formats each transport field once into a readonly
 * field. Properties then pairs those fields with labels.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.RequestReport.ViewReport;
using Com.Torsatra.ServiceManager.TransportLayer;
using System.Collections.Generic;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.RequestReport.Filters.PlayerExclusions
{
    internal class BLPlayerExclusionsFilterView : BLBaseReportFilterView
    {
        private readonly string excludedFrom;
        /// <summary>
        /// The all flag marks a selection that covers every option; data holds the names that were
        /// chosen.
        /// </summary>
        private readonly (bool all, IReadOnlyList<string> data)? exclusionTypes;
        private readonly (bool all, IReadOnlyList<string> data)? face;

        /// <summary>
        /// A new list is built on each read. Its rows run date range, type, face, which is the same
        /// order the filter gives.
        /// </summary>
        public override IReadOnlyList<(string, object)> Properties
            => new List<(string, object)>
            {
                ("Exclusion started", excludedFrom),
                ("Exclusion type", exclusionTypes),
                ("Face", face)
            };

        public BLPlayerExclusionsFilterView(TPlayerExclusionsFilterView transport, IServer server) : base(transport, server)
        {
            // Uses the same dictionary key as the filter, so the GUIDs in the transport resolve to
            // the names the user picked.
            this.exclusionTypes = this.FormatDictionary("DYID_PLAYER_EXCLUSION_TYPE", transport.exclusionTypes, transport.allExclusionTypes);
            this.excludedFrom = FormatDateRange(transport.excludedFrom);
            this.face = FormatFaces(transport.faces, transport.allFaces);
        }
    }

}
