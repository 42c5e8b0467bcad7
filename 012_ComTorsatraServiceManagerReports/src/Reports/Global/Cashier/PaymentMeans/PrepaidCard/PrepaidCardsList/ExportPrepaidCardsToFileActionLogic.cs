/*
 * Exports the prepaid card list to a CSV file in two steps. Call asks for a target path and starts
 * an asynchronous export request with a new TPrepaidCardListFilter. ExportToPrepaidCarsFinished
 * writes the returned bytes to that path. The path field carries the target between the two and is
 * set before the request starts.
 */
using System.Collections;
using System.IO;

using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Common.GUI;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Common.Documents;
using Com.Torsatra.ServiceManager.TransportLayer;
using Com.Torsatra.ServiceManager.Utils;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.PaymentMeans.PrepaidCard.PrepaidCardsList
{
  //----------------------------------------------------------------------
  internal class ExportPrepaidCardsToFileActionLogic
  {
    private readonly IServer server;
    /// <summary>
    /// Written by Call and read by the callback, so each instance serves one export at a time.
    /// </summary>
    private string path;

    //----------------------------------------------------------------------
    public ExportPrepaidCardsToFileActionLogic(IServer server)
    {
      this.server = server;
    } // ExportPrepaidCardsToFileActionLogic

    //----------------------------------------------------------------------
    public void Call()
    {
      path = GUIUtils.ShowSaveCSVFileDialog();
      // A null or empty path means the save dialog was dismissed, and no request is sent.
      if (string.IsNullOrEmpty(path))
      {
        // Отмена операции.
        return;
      } // if

      SimplifiedServiceCall.AsyncCall(MethodIdCM.EXPORT_PREPAID_CARD_LIST_TO_CSV, server,
        new TPrepaidCardListFilter(), ExportToPrepaidCarsFinished);
    } // Call

    //----------------------------------------------------------------------
    private void ExportToPrepaidCarsFinished(object sender, AsyncCallEventArgs eventArgs)
    {
      // On a failed call nothing is written and no message is shown here.
      if (!eventArgs.IsLoaded)
      {
        return;
      } // if
      var fileContent = ((IEnumerable)eventArgs.Objects).GetFirstElement<BLStoredFileContent>();
      // WriteAllBytes creates the file or overwrites an existing one at the chosen path.
      File.WriteAllBytes(path, fileContent.Content);
    } // ExportToPrepaidCarsFinished
  } // ExportPrepaidCardsToFileActionLogic   
} // Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.PaymentMeans.PrepaidCard.PrepaidCardsList
