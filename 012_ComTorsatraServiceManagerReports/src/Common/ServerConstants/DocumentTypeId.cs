/*
 * Wraps the three document type identifiers of a TStoredFileType as BLBaseGUID values, built in
 * the constructor with 0 as the first argument and exposed read-only.
 */
using BizLogic = Com.Torsatra.ServiceManager.BizLogic;
using TransportLayer = Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Common.ServerConstants;

/// <summary>
/// Id неймспейса DocumentType
/// </summary>
public class DocumentTypeId
{
	/// <summary>
	/// Every property is set here and nowhere else, since none has a setter.
	/// </summary>
	public DocumentTypeId(TransportLayer.TStoredFileType type)
	{
		Identity = new BizLogic.BLBaseGUID(0, type.IDENTITY);
		Address = new BizLogic.BLBaseGUID(0, type.ADDRESS);
		Other = new BizLogic.BLBaseGUID(0, type.OTHER);
	}

		public BizLogic.BLBaseGUID Identity { get; }
		
		public BizLogic.BLBaseGUID Address { get; }
		
		public BizLogic.BLBaseGUID Other { get; }
}
