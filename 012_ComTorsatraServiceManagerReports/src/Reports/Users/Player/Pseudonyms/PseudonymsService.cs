/*
 * Does the file and server work behind the pseudonym import window. ValidateFile checks one image
 * file, and SendPseudonym uploads it under the file's name. Both take a path and return an empty
 * or null string on success, or an error message otherwise, so the view model can run either one
 * over the same file list. SendHorizon sends the current UTC time as the pseudonyms config
 * horizon.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Threading.Tasks;
using System.Windows.Forms;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Helpers;
using Com.Torsatra.ServiceManager.UIComponents.UserGUI.Common;
using DevExpress.XtraEditors.Controls;
using Image = System.Drawing.Image;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Pseudonyms
{
    public class PseudonymsService
    {
        private readonly PseudonymsRepository repository;

        public PseudonymsService(IServer server)
        {
            this.repository = new PseudonymsRepository(server);
            WebDocPageUrl = new WebDocPageUrl(server.Url);
        }

        public WebDocPageUrl WebDocPageUrl { get; }

        public async Task<AsyncCallEventArgs> SendHorizon()
        {
            var horizon = TimeZoneManager.Instance.GetUtcNow();

            return await repository.SetPseudonymsConfig(horizon);
        }

        public static string SelectFolder()
        {
            var folderDialog = new FolderBrowserDialog { ShowNewFolderButton = false };

            // Cancelling or closing the dialog yields an empty string, which callers treat as no
            // selection.
            if (folderDialog.ShowDialog() != DialogResult.OK)
            {
                return string.Empty;
            }

            return folderDialog.SelectedPath;
        }

        public static string ValidateFile(string filePath)
        {
            var fileName = Path.GetFileName(filePath);

            if (!File.Exists(filePath))
            {
                return $"'{fileName}' not exist";
            }

            if (!CorrectFileExtension(fileName))
            {
                return $"'{fileName}' wrong format";
            }

            // The bitmap is disposed once the checks finish. Existence and extension are checked
            // first, so missing or misnamed files never reach the decoder.
            using var image = new Bitmap(filePath);

            // Only a square image of exactly 208 by 208 pixels passes; for example, 208x200 or
            // 256x256 is rejected.
            if (image.Width != image.Height || image.Width != 208)
            {
                return $"'{fileName}' wrong size";
            }

            // A file renamed to .png or .jpg but holding another image type is caught here by its
            // decoded format.
            if (!ImageFormat.Jpeg.Equals(image.RawFormat) && !ImageFormat.Png.Equals(image.RawFormat))
            {
                return $"'{fileName}' wrong format";
            }

            return string.Empty;
        }

        public string SendPseudonym(string filePath)
        {
            // Blocks until the upload finishes, so it fits the synchronous Func<string, string>
            // that the view model's worker calls.
            return SetPseudonym(filePath).Result;
        }

        private async Task<string> SetPseudonym(string filePath)
        {
            using var image = new Bitmap(filePath);

            // The image is re-encoded in the format ByteImageConverter picks from its pixel
            // format. The file name without extension becomes the pseudonym, so 'avatar01.png'
            // gives 'avatar01'.
            var imageBytes = image.ToByteArray(ByteImageConverter.GetImageFormatByPixelFormat(image));
            var r = await repository.SetPseudonym(imageBytes, Path.GetFileNameWithoutExtension(filePath));

            return r.IsLoaded ? null : "set pseudonym operation is failed";
        }

        private const string PNG = ".PNG";
        private const string JPG = ".JPG";

        private static bool CorrectFileExtension(string filePath)
        {
            // ToUpper makes the check case-insensitive, so '.png' and '.JPG' both pass while
            // '.jpeg' does not.
            var extension = Path.GetExtension(filePath)?.ToUpper();
            return extension == PNG || extension == JPG;
        }
    }
}
