/*
 * Connects the import form to the import service. Upload sends the loaded content for validation,
 * and Import sends it along with the comment and the notification choice. Show hides the site
 * controls before the base presenter displays the form.
 */
using Com.Torsatra.ServiceManager.Reports.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Common.UploadCSVFile;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Tools.ImportOperations
{
  internal class ImportDataPresenter : BaseUploadCsvFilePresenter
  {
    private readonly ImportDataService importOperationsService;
    private readonly ImportDataForm importDataForm;

    public ImportDataPresenter(ImportDataForm importDataForm, ImportDataService importOperationsService)
      : base(importDataForm, importOperationsService)
    {
      this.importDataForm = importDataForm;
      this.importOperationsService = importOperationsService;
    }

    public override void Show()
    {
      importDataForm.HideFacesControls();
      base.Show();
    }

    /// <summary>
    /// Returning null means no grid table is built from a validation result.
    /// </summary>
    protected override GridDataTable CreateGridDataTable(ICSVValidationResult result) => null;

    public override void Upload() => importOperationsService.Validate(Content, Separator);

    public override void Import() =>
      importOperationsService.Import(Content, Separator, importDataForm.Comment, importDataForm.SendUserNotification);
  }
}
