using System;
using System.IO;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Helpers;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Common.Documents;
using Com.Torsatra.ServiceManager.Utils;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Documents
{
    /// <summary>
    /// Opens an attached document: its content is loaded from the server, written to the temp
    /// folder under the document's file name and opened with the program the system assigns.
    /// </summary>
    internal static class AttachedDocumentHelper
    {
        public static async void LoadFileContent(AttachedDocumentReport document)
        {
            var result = await SimplifiedServiceCall.AsyncCallTask(MethodIdCM.GET_PLAYER_DOCUMENT_CONTENT, document.Server,
                new object[] { TLConverter.PrepareGuid(document.Guid) }, typeof(BLStoredFileContent));
            if (!result.IsLoaded)
                return;

            var fileContent = result.Objects.GetFirstElement<BLStoredFileContent>();
            try
            {
                Files.CreateFileInTempDirAndRun(Path.GetFileName(document.FileName), fileContent.Content);
            }
            catch (OutOfMemoryException)
            {
                MessageHelper.ShowErrorMessage("There is not enough space on the disk");
            }
        }
    }
}
