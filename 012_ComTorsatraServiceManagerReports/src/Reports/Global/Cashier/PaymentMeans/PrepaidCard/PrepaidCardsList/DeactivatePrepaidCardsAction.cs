/*
 * Deactivates the selected prepaid cards. CheckState enables the action only when every selected
 * card is Active. Execute gathers the GUIDs of the selected objects and passes them with the
 * server to DeactivatePrepaidCardsActionLogic, which asks for confirmation and sends the request.
 */
using System.Collections.Generic;
using System.Linq;

using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Common.ServerConstants;
using Com.Torsatra.ServiceManager.Reports.Reports.Common;
using Com.Torsatra.ServiceManager.ReportsBase;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.PaymentMeans.PrepaidCard.PrepaidCardsList
{
  //---------------------------------------------------------------------- 
  internal class DeactivatePrepaidCardsAction:MultiSelectionReportAction
  {
    //---------------------------------------------------------------------- 
    public override string GetCaption()
    {
      return "Deactivate card";
    } // GetCaption

    //---------------------------------------------------------------------- 
    protected override string Permission
    {
      get
      {
        return "Deactivate prepaid card";
      }
    } // Permission

    //---------------------------------------------------------------------- 
    protected override bool CheckState(IList<BLBase> selectedObjects)
    {
      // The first object supplies the server, so the selection must not be empty.
      IServer server = selectedObjects.First().Server;
      BLPrepaidCardStatuses statuses = SessionDataCache.Instance[server].Constants.PrepaidCardStatuses;
      bool result = true;
      // The typed foreach casts each element to BLPrepaidCard, so any other object in the
      // selection throws.
      foreach (BLPrepaidCard blPrepaidCard in selectedObjects)
      {
        // The loop stops at the first card that is not Active; unlike cancelling, Inactive cards
        // disable the action.
        if (!((BLBaseGUID)blPrepaidCard.Status.Selected).Equals(statuses.Active))
        {
          result = false;
          break;
        } // if
      } // foreach
      return result;
    } // CheckState

    //---------------------------------------------------------------------- 
    protected override void Execute(IList<BLBase> selectedObjects, IServer server)
    {
      // The capacity is the selection count, and the GUIDs keep the order of the selection.
      ICollection<BLBaseGUID> cardsIds = new List<BLBaseGUID>(selectedObjects.Count);
      foreach (BLBase selectedObject in selectedObjects)
      {
        cardsIds.Add((BLBaseGUID)selectedObject.Guid);
      } // foreach

      DeactivatePrepaidCardsActionLogic actionLogic = new DeactivatePrepaidCardsActionLogic(server, cardsIds);
      actionLogic.Call();
    } // Execute
  } // DeactivatePrepaidCardsAction
} // Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.PaymentMeans.PrepaidCard.PrepaidCardsList
