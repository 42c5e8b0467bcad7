/*
 * Takes the same three criteria as TPlayerExclusionsFilter, with all* flags for exclusion types
 * and faces.
 */
using System;

namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TPlayerExclusionsFilterView
        : TReportFilterView
    {
        public bool allExclusionTypes;

        public bool allFaces;

        public TDateRange excludedFrom;

        public TGuid[] exclusionTypes;

        public String[] faces;
    }
}
