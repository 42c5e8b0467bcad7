/*
 * Multi-user search view built on the generic multi-object find view for FoundUserRow and on the
 * single find view contract. It adds a write-only Selected list and SetResultSelected, both taking
 * read-only lists of user rows.
 */
using System.Collections.Generic;
using DevExpress.XtraEditors;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.FindObjects.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.FindObjects.Multi;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.FindObjects.User;
using TextEdit = DevExpress.XtraEditors.TextEdit;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Tools.PlayerNotificaiton
{
    interface IFindSimpleMultiUsersView : IFindMultiObjectsView<FoundUserRow>, IFindObjectView
    {
        IReadOnlyList<FoundUserRow> Selected { set; }
        void SetResultSelected(IReadOnlyList<FoundUserRow> users);
    }
}
