/*
 * Cancels the selected prepaid cards on the server after the user enters a memo. CheckState
 * enables the action only when every selected card is Active or Inactive. Execute shows a memo
 * dialog and, unless it is cancelled, starts an asynchronous server call with the GUIDs of the
 * selected cards and the memo text. Execute returns without waiting for that call.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Helpers;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Common.ServerConstants;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.GUI;
using Com.Torsatra.ServiceManager.ReportsBase;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.PaymentMeans.PrepaidCard.PrepaidCardsList
{
  //----------------------------------------------------------------------
  internal class CancelPrepaidCardsAction:MultiSelectionReportAction
  {
    //----------------------------------------------------------------------
    public override string GetCaption()
    {
      return "Cancel card";
    } // GetCaption

    //----------------------------------------------------------------------
    protected override string Permission
    {
      get
      {
        return "Cancel prepaid card (Server Explorer)";
      }
    } // Permission

    //----------------------------------------------------------------------
    protected override bool CheckState(IList<BLBase> selectedObjects)
    {
      // The server comes from the first selected object, so the selection must not be empty, and
      // every card is checked against that server's status constants.
      IServer server = selectedObjects.First().Server;
      BLPrepaidCardStatuses statuses = SessionDataCache.Instance[server].Constants.PrepaidCardStatuses;
      foreach (var selectedObject in selectedObjects)
      {
        // The cast expects every selected object to be a BLPrepaidCard whose Status has a
        // BLBaseGUID selected.
        var status = (BLBaseGUID)((BLPrepaidCard)selectedObject).Status.Selected;
        if (!status.Equals(statuses.Active) && !status.Equals(statuses.Inactive))
        {
          // A single card in any other status disables the action for the whole selection.
          return false;
        } // if              
      } // foreach
      return true;
    } // CheckState

    //----------------------------------------------------------------------
    protected override void Execute(IList<BLBase> selectedObjects, IServer server)
    {
      var memoEditForm = new MemoEditForm();
      memoEditForm.MemoText = string.Empty;
      memoEditForm.Text = GetCaption();
      memoEditForm.ShowDialog();
      // Only Cancel stops the action; any other dialog result goes ahead with the memo text, even
      // an empty one.
      if (memoEditForm.DialogResult == DialogResult.Cancel)
      {
        // Отмена операции.
        return;
      }
      // The server method gets two arguments in this order: the array of card GUIDs and then the
      // memo.
      CasinoServiceMethodCall method = new CasinoServiceMethodCall(MethodIdCM.CANCEL_PREPAID_CARDS,
        new object[] { TLConverter.PrepareGUIDArray(selectedObjects), memoEditForm.MemoText }, server);
      method.StartAsync();
    } // Execute
  } // CancelPrepaidCardsAction
} // Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.PaymentMeans.PrepaidCard.PrepaidCardsList
