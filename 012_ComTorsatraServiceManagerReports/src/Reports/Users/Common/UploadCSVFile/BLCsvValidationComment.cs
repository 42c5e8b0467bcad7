/*
 * Copies one transport-layer CSV validation comment, its message text and line number, into a
 * read-only business-layer object.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Common.UploadCSVFile
{
	internal class BLCsvValidationComment
	{
		private readonly string comment;
		private readonly int line;

		public BLCsvValidationComment(TCsvValidationComment transport, IServer server)
		{
			comment = transport.comment;
			line = transport.line;
		}

		public string Comment => comment;

		/// <summary>
		/// The presenter pairs this with Comment, and the errors control then shows it as " - Line
		/// N: ".
		/// </summary>
		public int Line => line;
	}
}
