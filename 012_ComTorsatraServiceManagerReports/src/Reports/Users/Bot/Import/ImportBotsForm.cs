/*
 * The CSV upload form set up for bot imports. Only the texts shown to the user change; the upload
 * behaviour comes from the base form.
 */
namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Bot.Import;

using Properties;
using Users.Common.UploadCSVFile;

internal class ImportBotsForm : UploadCSVFileForm
{
    public ImportBotsForm()
    {
        CompletedText = Resources.IMPORT_COMPLETED_SUCCESSFULLY;
        ValidationText = Resources.IMPORT_LIST;
        // The button text is a literal, while the other texts come from resources.
        ImportButtonText = @"Import";
        Text = Resources.IMPORT_BOTS;
    }
}
