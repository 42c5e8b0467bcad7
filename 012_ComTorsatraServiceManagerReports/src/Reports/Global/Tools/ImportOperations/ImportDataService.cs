/*
 * Builds the server calls that validate and import operations from CSV text. Both wrap the text
 * and delimiter in BLCsvImportData and expect a BLCsvValidationResult back. The base service's
 * Validate and Import overloads make the actual calls.
 */
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Common.UploadCSVFile;
using Com.Torsatra.ServiceManager.Utils;
using Com.Torsatra.ServiceManager.TransportLayer;
using Com.Torsatra.ServiceManager.BizLogic;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Tools.ImportOperations
{
  internal class ImportDataService : BaseUploadCsvFileService
  {
    public ImportDataService(IServer server) : base(server)
    {
    }

    public void Validate(string content, string separator)
    {
      var blCsvData = new BLCsvImportData(content, separator);
      var methodCallInfoTournaments = new MethodCallInfo(
        MethodIdCM.VALIDATE_IMPORT_OPERATIONS_FROM_CSV,
        new object[] { blCsvData.CreateTransport() }, typeof(BLCsvValidationResult));
      Validate(methodCallInfoTournaments);
    }

    public void Import(string content, string separator, string comment, bool sendUserNotification)
    {
      var blCsvData = new BLCsvImportData(content, separator);
      var methodCallInfoTournaments = new MethodCallInfo(
        MethodIdCM.IMPORT_OPERATIONS_FROM_CSV,
        new object[] { blCsvData.CreateTransport(), comment, sendUserNotification }, typeof(BLCsvValidationResult));
      Import(methodCallInfoTournaments);
    }
  }
}
