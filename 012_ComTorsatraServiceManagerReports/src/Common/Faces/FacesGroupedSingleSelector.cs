/*
 * Builds a grouped single-choice selector over the face names grouped by domain in BLFacesConfig,
 * optionally with a face preselected.
 */
using Com.Torsatra.ServiceManager.BaseUI;

namespace Com.Torsatra.ServiceManager.Reports.Common.Faces
{
    internal class FacesGroupedSingleSelector : GroupedSingleSelector<string, string>
    {
        public FacesGroupedSingleSelector(BLFacesConfig facesConfig) : base(facesConfig.GroupedFacesCollection)
        {
        }

        public FacesGroupedSingleSelector(BLFacesConfig facesConfig, string selectedFace) : base(
            facesConfig.GroupedFacesCollection, selectedFace)
        {
        }
    }
}
