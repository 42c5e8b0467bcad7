/*
 * Opens the prepaid card creation workflow by handing the server and the caption to
 * CreatePrepaidCardsActionLogic, which shows the form and makes the server calls.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.ReportsBase;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.PaymentMeans.PrepaidCard.PrepaidCardsList
{
  //---------------------------------------------------------------------- 
  internal class CreatePrepaidCardsAction:ServerTreeAction
  {
    //---------------------------------------------------------------------- 
    public override string GetCaption()
    {
      return "Create prepaid cards";
    } // GetCaption

    //---------------------------------------------------------------------- 
    protected override string Permission
    {
      get
      {
        return "Create prepaid cards";
      }
    } // Permission

    //---------------------------------------------------------------------- 
    protected override void Execute(IServer server)
    {
      // The caption doubles as the title of the creation form.
      CreatePrepaidCardsActionLogic actionLogic = new CreatePrepaidCardsActionLogic(server, GetCaption());
      actionLogic.Call();
    } // Execute
  } // CreatePrepaidCardsAction
} // Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.PaymentMeans.PrepaidCard.PrepaidCardsList
