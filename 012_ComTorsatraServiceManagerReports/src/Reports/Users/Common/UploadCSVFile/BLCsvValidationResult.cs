/*
 * Wraps a transport-layer CSV validation outcome as an ICSVValidationResult. It holds the success
 * flag and, when the transport sent any, a list of per-line comments converted one by one.
 */
using System.Collections.Generic;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.TransportLayer;
using Com.Torsatra.ServiceManager.Utils;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Common.UploadCSVFile
{
	internal class BLCsvValidationResult : ICSVValidationResult
	{
		private readonly ICollection<BLCsvValidationComment> comments;
		private readonly bool success;

		public BLCsvValidationResult(TCsvValidationResult transport, IServer server)
		{
			// When the transport reports no comments, Comments stays null. The presenter's
			// GetErrors turns that null into an empty error list.
			if (!CollectionUtils.IsEmpty(transport.comments))
			{
				// The capacity is preset to the array length, since each transport comment becomes
				// exactly one entry.
				comments = new List<BLCsvValidationComment>(transport.comments.Length);
				foreach (var comment in transport.comments)
				{
					comments.Add(new BLCsvValidationComment(comment, server));
				}
			}
			success = transport.success;
		}

		public ICollection<BLCsvValidationComment> Comments => comments;

		public bool Success => success;
	}
}
