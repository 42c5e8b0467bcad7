/*
 * Exports the prepaid card list to a CSV file; Execute passes only the server to
 * ExportPrepaidCardsToFileActionLogic, which does the work.
 */
using System.Collections.Generic;
using System.Collections;

using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common.GUI;
using Com.Torsatra.ServiceManager.ReportsBase;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.PaymentMeans.PrepaidCard.PrepaidCardsList
{
  //----------------------------------------------------------------------
  internal class ExportPrepaidCardsToFileAction:MultiSelectionReportAction
  {
    //----------------------------------------------------------------------
    public override string GetCaption()
    {
      return "Export to file";
    } // GetCaption

    //---------------------------------------------------------------------- 
    protected override string Permission
    {
      get
      {
        return "Export list of prepaid cards to file (Server Explorer)";
      }
    } // Permission

    //----------------------------------------------------------------------
    protected override void Execute(IList<BLBase> selectedObjects, IServer server)
    {
      // Only the server is passed on; the selected cards do not limit the export, which is
      // requested with a default filter.
      ExportPrepaidCardsToFileActionLogic actionLogic = new ExportPrepaidCardsToFileActionLogic(server);
      actionLogic.Call();
    } // Execute
  } // ExportPrepaidCardsToFileAction
} // Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.PaymentMeans.PrepaidCard.PrepaidCardsList
