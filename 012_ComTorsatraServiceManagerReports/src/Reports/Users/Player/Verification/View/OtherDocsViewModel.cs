/*
 * Document block for DocumentType.Other. The list, drag-drop, move and delete behaviour all come
 * from the base class, and SetOtherInfo passes block data to SetBlockInfo unchanged.
 */
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Documents;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Verification.View
{
    internal class OtherDocsViewModel : DocumentListViewMode
    {
        public OtherDocsViewModel(SessionContext context, DocumentRepository repository)
            : base(context, repository)
        {
        }

        protected override DocumentType DocumentType => DocumentType.Other;

        public void SetOtherInfo(BlockInfo info) =>  this.SetBlockInfo(info);
    }
}
