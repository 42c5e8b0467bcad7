/*
 * Deletes the selected black list records after the user confirms. Any dialog answer other than
 * Yes stops before the server is called. Otherwise the ids of all selected objects go to
 * DEL_BLACK_LIST_RECORDS in one asynchronous call.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Helpers;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.ReportsBase;
using MF = Com.Torsatra.ServiceManager.CommManagers.MethodIdCM;
using RS = Com.Torsatra.ServiceManager.Reports.Properties.Resources;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.Settings.BlackList
{
  internal class BlackListRecordAction : MultiSelectionReportAction
  {
    public override string GetCaption()
    {
      return "Delete";
    }

    protected override string Permission => "Delete black list record";

    protected override void Execute(IList<BLBase> selectedObjects, IServer server)
    {
      if (MessageHelper.ShowQuestionMessage(RS.QUESTION_DELETE_RECORDS) !=
          DialogResult.Yes)
      {
        return;
      }

      // No completion handler is passed, so this action does not reload the report itself after
      // the deletion.
      SimplifiedServiceCall.AsyncCall(MF.DEL_BLACK_LIST_RECORDS, server, new object[]
        {
          TLConverter.PrepareGUIDArray(selectedObjects)
        }, typeof (BLBlackListRecord)
      );
    }
  }
}
