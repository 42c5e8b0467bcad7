/*
 * Drives the player import dialog. Upload sends the form's CSV content, separator and chosen face
 * to the service for validation, and Import sends the same data for the actual import.
 * CreateGridDataTable turns the returned BLCsvImportPlayersResult into Login, Email and Balance
 * rows. After base.Show, Show preselects the service's default face among the faces held in the
 * base class's facesByDomains.
 */
using System.Linq;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Tools.ImportOperations;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Common.UploadCSVFile;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Import
{
    internal class ImportPlayersPresenter : BaseFacesUploadCsvFilePresenter
    {
        private readonly ImportPlayersService importPlayersService;
        private readonly ImportPlayersForm importPlayersFrom;

        public ImportPlayersPresenter(ImportPlayersForm importPlayersFrom, ImportPlayersService importPlayersService)
        : base(importPlayersFrom, importPlayersService)
        {
            this.importPlayersFrom = importPlayersFrom;
            this.importPlayersService = importPlayersService;
        }

        public override void Show()
        {
            base.Show();
            importPlayersFrom.SelectedFace = GetItem(importPlayersService.DefaultFaceName);
        }

        private string SelectedFace => importPlayersFrom.SelectedFace;

        public override void Upload()
        {
            importPlayersService.Validate(SelectedFace, Content, Separator);
        }

        public override void Import()
        {
            importPlayersService.Import(SelectedFace, Content, Separator);
        }

        private string GetItem(string face)
        {
            // Flattens the faces of all domains and returns the first one equal to face, or null
            // when none matches; in that case Show sets the combo box selection to null.
            return facesByDomains.Values.SelectMany(faceItems => faceItems)
                .FirstOrDefault(faceItem => faceItem == face);
        }

        protected override GridDataTable CreateGridDataTable(ICSVValidationResult result)
        {
            // ImportPlayersService names BLCsvImportPlayersResult as the result type of both its
            // calls. A result of any other type would throw InvalidCastException here.
            BLCsvImportPlayersResult blResult = (BLCsvImportPlayersResult)result;

            GridDataTable gridDataTable = new GridDataTable(new[]
            {
                "Login", "Email", "Balance"
            });

            foreach (var info in blResult.Players)
            {

                object[] values = { info.Login, info.Email,
                    info.Balance.ToString(importPlayersService.FormatProvider)};

                gridDataTable.AddRow(values);
            }

            return gridDataTable;
        }
    }
}
