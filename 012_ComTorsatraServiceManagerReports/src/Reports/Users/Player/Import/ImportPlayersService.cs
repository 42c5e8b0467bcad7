/*
 * Turns the presenter's CSV text, separator and face name into server calls for player import.
 * Validate and Import build the same BLCsvImportData transport and argument list. They differ only
 * in the method id and in whether the base Validate or Import runs the call, and both ask for the
 * result as a BLCsvImportPlayersResult.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Tools.ImportOperations;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Common.UploadCSVFile;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Import
{
    internal class ImportPlayersService : BaseUploadCsvFileService
    {
        public ImportPlayersService(IServer server) : base(server)
        {
        }

        /// <summary>
        /// Read from the session data held by the base class; the presenter uses it as the
        /// preselected face.
        /// </summary>
        public string DefaultFaceName => sessionData.FaceConfig.DefaultFaceName;

        public void Validate(string faceName, string content, string separator)
        {
            BLCsvImportData importData = new BLCsvImportData(content, separator);
            MethodCallInfo callInfo = new MethodCallInfo(MethodIdCM.VALIDATE_IMPORT_PLAYERS_FROM_CSV,
                new object[] { importData.CreateTransport(), faceName }, typeof(BLCsvImportPlayersResult));
            Validate(callInfo);
        }

        public void Import(string faceName, string content, string separator)
        {
            BLCsvImportData importData = new BLCsvImportData(content, separator);
            MethodCallInfo callInfo = new MethodCallInfo(MethodIdCM.IMPORT_PLAYERS_FROM_CSV,
                new object[] { importData.CreateTransport(), faceName }, typeof(BLCsvImportPlayersResult));

            Import(callInfo);
        }
    }
}
