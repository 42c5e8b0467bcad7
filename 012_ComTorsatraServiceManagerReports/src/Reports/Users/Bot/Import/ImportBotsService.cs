/*
 * Packs CSV text and its separator into BLCsvImportData and sends that transport to the server
 * under a validate or an import method id. Both calls expect a BLCsvImportBotsResult back. The
 * inherited Validate and Import overloads carry out the call.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Tools.ImportOperations;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Common.UploadCSVFile;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Bot.Import
{
  internal class ImportBotsService : BaseUploadCsvFileService
  {
    public ImportBotsService(IServer server) : base(server)
    {
    }

    public void Validate(string content, string separator)
    {
      var blCsvValidateData = new BLCsvImportData(content, separator);

      // The result type here must stay BLCsvImportBotsResult, because ImportBotsPresenter casts
      // the validation result to it.
      var callInfo = new MethodCallInfo(MethodIdCM.VALIDATE_IMPORT_BOTS_FROM_CSV, new object[] { blCsvValidateData.CreateTransport() }, typeof(BLCsvImportBotsResult));
      Validate(callInfo);
    }


    public void Import(string content, string separator)
    {
      var blCsvImportData = new BLCsvImportData(content, separator);

      var callInfo = new MethodCallInfo(MethodIdCM.IMPORT_BOTS_FROM_CSV, new object[] { blCsvImportData.CreateTransport() }, typeof(BLCsvImportBotsResult));
      Import(callInfo);
    }
  }
}
