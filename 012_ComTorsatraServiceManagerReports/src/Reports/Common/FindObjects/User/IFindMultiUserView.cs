/*
 * Defines a multi-item search view for FoundUserRow items; the presenter sets the current choice
 * as a list of SelectedObject wrappers.
 */
using System.Collections.Generic;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.FindObjects.Multi;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Common.FindObjects.User
{
    interface IFindMultiUserView : IFindMultiObjectsView<FoundUserRow>
    {
        IReadOnlyList<SelectedObject<FoundUserRow>> Selected { set; }
    }
}
