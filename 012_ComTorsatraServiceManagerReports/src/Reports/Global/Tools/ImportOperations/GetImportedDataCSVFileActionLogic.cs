/*
 * Asks the server to generate CSV text for one import batch, then lets the user pick a file and
 * writes the text to it. The request carries the batch id and the culture-derived CSV properties.
 * A server error throws before the save dialog is shown, so nothing is written in that case.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Utils;
using System.IO;
using System.Windows.Forms;
using Com.Torsatra.ServiceManager.General;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Tools.ImportOperations
{
  internal class GetImportedDataCSVFileActionLogic
  {
    private readonly IServer server;
    private readonly BLBaseGUID importBatchId;

    public GetImportedDataCSVFileActionLogic(BLBaseGUID importBatchId, IServer server)
    {
      this.importBatchId = importBatchId;
      this.server = server;
    }

    public void Call()
    {
      var blCsvProperties = new BLCsvProperties();
      var csvFileMethodCall = new CasinoServiceMethodCall(
        MethodIdCM.GENERATE_CSV_FROM_IMPORT_BATCH,
        new object[] { importBatchId, blCsvProperties.CreateTransport() }, server);
      csvFileMethodCall.Call();

      // Only the first server error is attached to the thrown exception; the others are not passed
      // on.
      if (csvFileMethodCall.ErrorList.Count > 0)
      {
        throw new TorsatraException("Unable to download CSV. Server error occured.", csvFileMethodCall.ErrorList[0]);
      }

      var blData = CollectionUtils.GetFirstElement<BLCsvData>(csvFileMethodCall.ReturnedObjects);

      SaveFileDialog saveFileDialog = new()
      {
        DefaultExt = "csv",
        AddExtension = true,
        Filter = "Comma delimited (*.csv)|*.csv|All files (*.*)|*.*"
      };

      if (saveFileDialog.ShowDialog() == DialogResult.OK)
      {
        // The false argument overwrites an existing file instead of appending to it; if the dialog
        // is cancelled, nothing is written.
        var writer = new StreamWriter(saveFileDialog.FileName, false);
        writer.Write(blData.Data);
        writer.Flush();
        writer.Close();
      }
    }
  }
}
