/*
 * Extends the CSV upload presenter for imports that need faces. It reads the faces grouped by
 * domain from the session cache of the service's server, and passes them to the form each time it
 * is shown.
 */
using System.Collections.Generic;
using Com.Torsatra.ServiceManager.Reports.Common;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Common.UploadCSVFile
{
	internal abstract class BaseFacesUploadCsvFilePresenter : BaseUploadCsvFilePresenter
	{
		protected readonly IReadOnlyDictionary<string, IReadOnlyList<string>> facesByDomains;

		protected BaseFacesUploadCsvFilePresenter(UploadCSVFileForm form, BaseUploadCsvFileService importService) : base(form, importService)
		{
			// Faces are read once, at construction. Later changes in the session cache do not
			// reach this presenter.
			var faceConfig = SessionDataCache.Instance[importService.Server].FaceConfig;
			facesByDomains = faceConfig.GroupedFacesCollection;
		}

		public override void Show()
		{
			// The base call shows the form first, and the faces are added after it.
			base.Show();
			form.AddFaces(facesByDomains);
		}
	}
}
