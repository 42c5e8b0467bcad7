/*
 * Handles the bot CSV upload screen. Upload asks the server to validate the text, and each
 * validated bot becomes one row of a three-column grid. Import later sends the same Content and
 * Separator, which the base presenter holds, for the real import.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.Reports.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Common.UploadCSVFile;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Bot.Import
{
  class ImportBotsPresenter : BaseUploadCsvFilePresenter
  {
    readonly ImportBotsService importBotsService;

    /// <summary>
    /// Grid headers, in the same order as the values in each row array built below.
    /// </summary>
    static readonly string[] COLUMNS = new string[]
    {
        "Nickname",
        "Country",
        "City",
    };

    public ImportBotsPresenter(ImportBotsForm form, ImportBotsService importBotsService) : base(form, importBotsService)
    {
      this.importBotsService = importBotsService;
    }

    protected override GridDataTable CreateGridDataTable(ICSVValidationResult result)
    {
      // The cast relies on ImportBotsService asking for BLCsvImportBotsResult as the result type.
      // Any other result type throws InvalidCastException.
      var blImportResult = (BLCsvImportBotsResult)result;

      var dataTable = new GridDataTable(COLUMNS);
      foreach (var item in blImportResult.Bots)
      {
        var row = new object[]
        {
            item.NickName,
            item.Country,
            item.City,
        };

        dataTable.AddRow(row);
      }

      return dataTable;
    }


    public override void Upload()
    {
      importBotsService.Validate(Content, Separator);
    }

    public override void Import()
    {
      importBotsService.Import(Content, Separator);
    }
  }
}
