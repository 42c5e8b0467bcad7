/*
 * Asks the user to confirm, then starts an asynchronous server call that deactivates the given
 * card GUIDs; the result of the call is not handled here.
 */
using System.Collections.Generic;
using System.Windows.Forms;

using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Helpers;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Properties;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.PaymentMeans.PrepaidCard.PrepaidCardsList
{
  //----------------------------------------------------------------------
  internal class DeactivatePrepaidCardsActionLogic
  {
    private readonly IServer server;
    private readonly ICollection<BLBaseGUID> cardsIds;

    //----------------------------------------------------------------------
    public DeactivatePrepaidCardsActionLogic(IServer server, ICollection<BLBaseGUID> cardsIds)
    {
      this.server = server;
      this.cardsIds = cardsIds;
    } // DeactivatePrepaidCardsActionLogic

    //----------------------------------------------------------------------
    public void Call()
    {
      // Only an explicit No stops the action; any other answer goes ahead.
      if (MessageHelper.ShowQuestionMessage(Resources.Q_DEACTIVATE_PREPAID_CARDS) == DialogResult.No)
      {
        // Отмена операции.
        return;
      } // if
      // The GUID array is passed directly as the call's argument, with no memo.
      var method = new CasinoServiceMethodCall(MethodIdCM.DEACTIVATE_PREPAID_CARDS,
        TLConverter.PrepareGUIDArray(cardsIds), server);
      method.StartAsync();
    } // Call
  } // DeactivatePrepaidCardsActionLogic
} // Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.PaymentMeans.PrepaidCard.PrepaidCardsList
